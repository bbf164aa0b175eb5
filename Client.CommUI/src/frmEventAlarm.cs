/*
 * A MaterialSkin-styled window that hosts a UC_EventAlarm control and replaces its designer-set
 * title with text looked up from the language pack.
 */
using System;
using System.Windows.Forms;
using MaterialSkin.Controls;
using MaterialSkin;
using Client.Comm.Language;
using Client.DataPool;


namespace Client.CommUI
{
    public partial class frmEventAlarm : MaterialForm
    {
        private readonly MaterialSkinManager materialSkinManager;
        public frmEventAlarm()
        {
            InitializeComponent();
            // Registering with the shared skin manager lets it apply its theme to this form.
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            // This runs after InitializeComponent, so the looked-up title replaces the literal
            // title the designer sets. Called earlier, it would be overwritten.
            InitLanguage();
        }
        /// <summary>
        /// 初始化语言包
        /// </summary>
        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("33018");  //报警联动界面
        }
        private void frmEventAlarm_Load(object sender, EventArgs e)
        {
        }
    }
}
