using Client.Comm;
using Client.Comm.Language;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Client.Main
{
    /// <summary>
    /// 关于：程序名称（客户端标题）和版本。
    /// </summary>
    public partial class frmAbout : WinForm.UI.Forms.BaseForm
    {
        public frmAbout()
        {
            InitializeComponent();
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("33020");
            btnOK.Text = LanguageParse.GetContentByKey("10001");
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The client title set in the system settings, else the program's product name.
            lblName.Text = !string.IsNullOrEmpty(LocalConfig.RunConfig.ClientTitle) ? LocalConfig.RunConfig.ClientTitle : ((AssemblyProductAttribute)Assembly.GetExecutingAssembly().GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            // The version shown is that of the running program, as in the main window's status bar.
            lblVersion.Text = LanguageParse.GetContentByKey("39819") + ":" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
