/*
 * Edits one saved server login (user name, password, address, port, SSL) and the global
 * password-salt flag, then saves LocalConfig.RunConfig. A caller may set oServerModel before
 * showing the form. On load, both combo boxes are filled from ServerIpList and the matching entry
 * is preselected. Picking a user name copies that entry's fields into the other controls. OK
 * writes the controls back into oServerModel and puts it in place of list entries with the same
 * address and user name. Clear empties the list, saves it and offers to restart.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using System;
using System.IO;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Main
{
    public partial class frmSetting : BaseForm
    { 
        /// <summary>
        /// The entry being edited. It is preselected on load if set, replaced by the list item when
        /// a user name is picked, and created on OK if still null; afterwards it holds the saved
        /// values.
        /// </summary>
        public ServerModel oServerModel;
 
        #region 构造函数
        public frmSetting()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the texts the designer set.
            InitLanguage();
        }
        #endregion

        #region 界面语言
        public void InitLanguage()
        {
            this.cbkUserName.Text = LanguageParse.GetContentByKey("10101");
            this.txtPwd.Hint = LanguageParse.GetContentByKey("10102");
            this.btnOK.Text= LanguageParse.GetContentByKey("10103");
            this.cbkIp.Text= LanguageParse.GetContentByKey("10107");
            this.txtPort.Hint = LanguageParse.GetContentByKey("61026");
            this.Text = LanguageParse.GetContentByKey("33008");
            this.btnClear.Text = LanguageParse.GetContentByKey("96185");
            this.cbkSafeLogin.Text = LanguageParse.GetContentByKey("96198");

        }
        #endregion

        #region 界面初始化
        private void frmSetting_Load(object sender, EventArgs e)
        {
            string logoFilePath =Application.StartupPath + "\\logo.ico";
            if (File.Exists(logoFilePath))
            {
                this.Icon = new System.Drawing.Icon(logoFilePath);
            }
         
            if (LocalConfig.RunConfig.ServerIpList != null && LocalConfig.RunConfig.ServerIpList.Count > 0)
            {
                foreach (ServerModel serverList in LocalConfig.RunConfig.ServerIpList)
                {
                    this.cbkUserName.Items.Add(serverList); 
                    this.cbkIp.Items.Add(serverList.IpAddress);
                    // An entry matches only when both address and user name are equal. Setting
                    // SelectedItem raises SelectedIndexChanged, which points oServerModel at the
                    // list instance.
                    if (null != this.oServerModel && this.oServerModel.IpAddress==serverList.IpAddress && this.oServerModel.UserName==serverList.UserName)
                    {
                        this.cbkUserName.SelectedItem = serverList;
                    }
                }
            }

            // Runs after the loop, so the typed fields end up showing oServerModel's values even
            // when no list entry matched.
            if (null != this.oServerModel)
            {
                this.cbkUserName.Text = this.oServerModel.UserName;
                this.txtPwd.Text = this.oServerModel.Password;
                this.txtPort.Text = this.oServerModel.Port.ToString();
                this.cbkIp.Text = this.oServerModel.IpAddress;
                this.cbkSSL.Checked = this.oServerModel.isSSL;
            }

            cbkSafeLogin.Checked = LocalConfig.RunConfig.PasswordAddSalt;
        }

        #endregion

        #region 用户名选择
        private void cbkUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbkUserName.SelectedItem is ServerModel serverModel)
            {
                this.oServerModel = serverModel;
                this.txtPwd.Text = this.oServerModel.Password;
                this.cbkIp.Text = this.oServerModel.IpAddress;
                this.txtPort.Text = this.oServerModel.Port.ToString();
                this.cbkSSL.Checked = this.oServerModel.isSSL;
            }
        }
        #endregion

        #region 按钮事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.oServerModel == null)
            {
                this.oServerModel = new ServerModel();
            }
            // Spaces are stripped so the address and user-name comparison below matches entries
            // saved the same way.
            this.oServerModel.IpAddress =this.cbkIp .Text.Replace(" ", "");
            this.oServerModel.UserName = this.cbkUserName.Text.Replace(" ", "");
            this.oServerModel.Password = this.txtPwd.Text;
            // Any text that is not an integer, such as "77a5", falls back to 7711. A parsed number
            // is kept without a range check, so "99999" is stored as is.
            int port =7711;
            if (!int.TryParse(this.txtPort.Text, out port))
            {
                port = 7711;
            }
            this.oServerModel.Port = port;
            this.oServerModel.isSSL = this.cbkSSL.Checked;

            LocalConfig.RunConfig.PasswordAddSalt = this.cbkSafeLogin.Checked;
        
            // Only existing entries with the same address and user name are overwritten. A new
            // combination is not added to the list.
            for (int i = 0; i < LocalConfig.RunConfig.ServerIpList.Count; i++)
            {
                ServerModel ipModel = LocalConfig.RunConfig.ServerIpList[i];
                if (ipModel.IpAddress == this.oServerModel.IpAddress && ipModel.UserName==this.oServerModel.UserName)
                {
                    LocalConfig.RunConfig.ServerIpList[i] = this.oServerModel;
                }
            }
            // Persists both the list and the PasswordAddSalt flag set above.
            LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user answers Yes.
            var result = DialogForm.Show(LanguageParse.GetContentByKey("96184"));
            if (result == DialogResult.Yes)
            {
                LocalConfig.RunConfig.ServerIpList.Clear();
                LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
              
                NotifyWindow nw = new NotifyWindow(LanguageParse.GetContentByKey("10010"));
                nw.SetDimensions(220, 80);
                nw.Notify(this); 

                result = DialogForm.Show(LanguageParse.GetContentByKey("39013") + "," + LanguageParse.GetContentByKey("39073"),"" ,MessageFormIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // Starts a fresh instance before killing this process, so the app restarts and
                    // reads the emptied list.
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }

            }
        }
        #endregion
    }
}
