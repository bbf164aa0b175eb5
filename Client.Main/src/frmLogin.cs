/*
 * Runs the login window, from showing saved accounts through to a completed two-stage login. The
 * constructor and Load apply configured colours, language texts and images, then fill the user and
 * IP lists from LocalConfig.RunConfig.ServerIpList. Load may also start a delayed automatic click
 * on OK. btnOK_Click checks the inputs, builds a fresh ServerModel and starts INetClient.Login on
 * a background task. INetClient_OnEventCBCallBack handles SVR_EV_LOGIN by saving the account to
 * the config, and SDK_CMD_LOGIN_MEDIA by creating the media room, setting isOK and closing.
 * Closing with isOK still false kills the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.Devices.Interface;
using System.Diagnostics;

namespace Client.Main
{
    public partial class frmLogin : WinForm.UI.Forms.BaseForm
    {
        /// <summary>
        /// Guards FormClose so Close runs at most once; Load resets it to false and FormClose sets
        /// it to true just before closing.
        /// </summary>
        private bool isClose;
        /// <summary>
        /// Current account. The user-list selection sets it, each OK click replaces it with a new
        /// object, and picSetting_Click edits it in place; the login callback compares saved
        /// entries against it.
        /// </summary>
        private ServerModel oServerModel;
        private bool isGetDeviceList;
        /// <summary>
        /// Copy of the save-password box taken at click time; the callback runs later on another
        /// thread and uses this copy rather than the live checkbox.
        /// </summary>
        private bool iscbkIsSavePwd;
        /// <summary>
        /// Set by each OK click; login failure messages are shown only while it is true, and it is
        /// cleared after a failure has been reported.
        /// </summary>
        private bool isLogining;
        /// <summary>
        /// Created lazily inside the first login task and reused afterwards, so the callback is
        /// subscribed and Init is called only once.
        /// </summary>
        private INetClient INetClient;
        /// <summary>
        /// Set when a saved account is selected in the user list; the auto-login task polls it
        /// before clicking OK.
        /// </summary>
        private bool isSelectedIndexChanged;
        /// <summary>
        /// Turned on by the first mouse press on the IP box, so selection changes made in code
        /// before that do not rebuild the user list.
        /// </summary>
        private bool isCheckIp;
        /// <summary>
        /// 单击登陆时窗口是否隐藏
        /// </summary>
        public bool isOK { get; set; }

        private Client.Upgrade.frmMain bfrmMain = new Client.Upgrade.frmMain();

        /// <summary>
        /// UISync is initialised with this form before anything else, because the background tasks
        /// later route UI work through UISync.Execute.
        /// </summary>
        public frmLogin()
        {
            UISync.Init(this);

            // InitializeComponent must run first, because InitLanguage and the colour settings
            // below write to controls it creates.
            this.InitializeComponent();
            this.InitLanguage();

            //初始化界面颜色
            Color bgColor = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.LoginBackColor);
            // The configured HTML colour string overrides the designer's background colour. The
            // same colour is reused for the checkbox below.
            this.BackColor = bgColor;

            // The configured integer is cast to the button-type enum, so OK and Cancel always
            // share one style.
            btnOK.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btncancel.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;


            cbkIsSavePwd.EnabledUnCheckedColor = bgColor;
           
        }

        /// <summary>
        /// Puts localised texts on the controls. The user box's text from key 10101 acts as a
        /// placeholder, and btnOK_Click treats that exact text as "no user name", so both places
        /// must use the same key.
        /// </summary>
        public void InitLanguage()
        {
            //登入窗口
            cbkUserName.Text = LanguageParse.GetContentByKey("10101");
            txtPwd.Hint = LanguageParse.GetContentByKey("10102");
            btnOK.Text = LanguageParse.GetContentByKey("10103");

            cbkIp.Text = LanguageParse.GetContentByKey("10107");
            txtPort.Hint = LanguageParse.GetContentByKey("61026");

            cbkIsSavePwd.Text = LanguageParse.GetContentByKey("10139");
            btncancel.Text = LanguageParse.GetContentByKey("40209");

            lblUserLogin.Text = LanguageParse.GetContentByKey("35201");

            //右下角图标菜单
            tsmiMainShow.Text = LanguageParse.GetContentByKey("96074");
            tsmiOutSys.Text = LanguageParse.GetContentByKey("32003");

            cbkAutoLogin.Text = LanguageParse.GetContentByKey("10140");
        }

        /// <summary>
        /// Fills the form and the account lists. Any exception is only logged, and the auto-login
        /// check after the try block still runs.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                this.isLogining = false;
                isClose = false;

                String fileSystemPath = Application.StartupPath + "\\images\\";
                this.Text = LocalConfig.RunConfig.ClientTitle;

                // The background image is optional; the form keeps its colour when the file is
                // missing.
                if (System.IO.File.Exists(fileSystemPath + "\\Login\\LoginBack.png"))
                {
                    this.BackgroundImage = Image.FromFile((fileSystemPath + "\\Login\\LoginBack.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }

                String iconPath = Application.StartupPath + "\\logo.ico";
                if (System.IO.File.Exists(iconPath))
                {
                    // One icon file serves both the window and the tray icon.
                    this.Icon = new System.Drawing.Icon(iconPath);
                    notifyIcon1.Icon = Icon;
                }

                String settingPath = Application.StartupPath + "\\images\\group.png";
                if (System.IO.File.Exists(settingPath))
                {
                    picSetting.ImageLocation = settingPath;
                }

                //配置保存 账户信息

                cbkIsSavePwd.Checked = false;

                ServerModel oDef = null;

                if (LocalConfig.RunConfig.ServerIpList != null && LocalConfig.RunConfig.ServerIpList.Count > 0)
                {
                    // Entries are added in IpAddress order, and each one flagged isDefault
                    // overwrites oDef, so the last flagged entry in that order becomes the
                    // default.
                    foreach (ServerModel om in LocalConfig.RunConfig.ServerIpList.OrderBy(m => m.IpAddress))
                    {
                        om.ShowText = om.UserName;
                        this.cbkUserName.Items.Add(om);

                        if (om.isDefault)
                        {
                            oDef = om;
                        }
                    }

                    // Distinct compares ServerModel objects by their own equality, not by
                    // IpAddress.
                    var listIp = LocalConfig.RunConfig.ServerIpList.Distinct();

                    if (listIp != null)
                    {
                        foreach (ServerModel om in listIp)
                        {
                            this.cbkIp.Items.Add(om.IpAddress);
                        }

                    }

                    // With no flagged entry, the fallback is the first entry in stored order, not
                    // in the sorted order.
                    if (oDef == null)
                    {
                        oDef = LocalConfig.RunConfig.ServerIpList.First();
                    }
                    // Setting SelectedItem raises cbkUserName_SelectedIndexChanged, which sets
                    // oServerModel, fills the fields and sets isSelectedIndexChanged. The
                    // auto-login check below depends on this.
                    this.cbkUserName.SelectedItem = oDef;
                }

                this.Activate();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog((ex.Message));
            }

            //自动登陆 
            if (oServerModel != null && oServerModel.isAutoLogin && oServerModel.isSavePassword)
            {
                // Sleeps 3 s and checks the selection flag, then repeats while more than 5 s have
                // not passed. Trace: the first check is at about 3 s, the second at about 6 s, and
                // then the loop ends. So OK is clicked at about 3 s or 6 s, or not at all.
                Task _Task = new Task(() =>
                {
                    DateTime dt = DateTime.Now;
                    do
                    {
                        Thread.Sleep(3000);
                        if (isSelectedIndexChanged)
                        {
                            UISync.Execute(() =>
                             {
                                 btnOK_Click(null, null);
                             });
                            return;
                        }
                    }
                    while (!((DateTime.Now - dt).TotalSeconds > 5));
                });

                _Task.Start();
            }
        }

        /// <summary>
        /// A successful login sets isOK before FormClose, so only closing without a completed login
        /// ends the process here.
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.isOK)
            {
                CloseWindow();
            }
        }

        /// <summary>
        /// The tray icon is hidden and disposed before the process is killed, so it does not stay
        /// in the tray. Kill ends the process at once, and no further closing code runs.
        /// </summary>
        private void CloseWindow()
        {

            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();

            Process[] processName = Process.GetProcesses();
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Starts a login. It is also called with null arguments from the Enter key, from the
        /// auto-login task and from the retry after ErrorInfo_UserMaxLogin.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            isLogining = true;
            loadingView1.Visible = true;

            if (this.cbkIp.Text == "")
            {
                MessageBox.Show(LanguageParse.GetContentByKey("10110"));
                return;
            }

            // Empty text and the placeholder text both count as a missing user name.
            if (this.cbkUserName.Text == "" || this.cbkUserName.Text == LanguageParse.GetContentByKey("10101"))
            {
                MessageBox.Show(LanguageParse.GetContentByKey("10134"));
                return;
            }

            if (this.txtPwd.Text == "")
            {
                MessageBox.Show(LanguageParse.GetContentByKey("10109"));
                return;
            }

            // TryParse overwrites the 7711 initial value. For example, "7711" gives 7711, while
            // "abc" stops the login with a message.
            Int32 iPort = 7711;
            if (int.TryParse(txtPort.Text, out iPort) == false)
            {
                MessageBox.Show(LanguageParse.GetContentByKey("61000"));
                return;
            }


            string userName = this.cbkUserName.Text;
            // Keeps only the text before the first 【 and then removes every space. For example,
            // "ad min【x】" becomes "admin".
            if (userName.Contains("【"))
            {
                userName = userName.Split('【')[0];
            }
            userName = userName.Replace(" ", "");

            // A new model is built on every click, and the callback compares saved entries against
            // this object.
            oServerModel = new ServerModel();
            oServerModel.IpAddress = cbkIp.Text.Replace(" ", "");
            oServerModel.UserName = userName;
            //是否 保存密码
            oServerModel.isSavePassword = cbkIsSavePwd.Checked;
            oServerModel.Password = txtPwd.Text;
            oServerModel.isDefault = true;
            oServerModel.Port = iPort;
            oServerModel.isSSL = cbkSSL.Checked;
            oServerModel.isAutoLogin = cbkAutoLogin.Checked;

            // The save-password choice is fixed here for the callback to use later.
            iscbkIsSavePwd = cbkIsSavePwd.Checked;
            oServerModel.isSavePassword = iscbkIsSavePwd;

            Utils.UserName = userName;
            Utils.Password = oServerModel.Password;
            Utils.IpAddress = oServerModel.IpAddress;
            #region 登陆
            loadingView1.Start();

            // Runs off the UI thread. AssemblyPath is set before DataAccess.INetClient is read,
            // and the callback is subscribed and Init called before Login, so the login events
            // reach this form.
            Task _t = new Task(() =>
            {
                if (INetClient == null)
                {
                    DataAccess.AssemblyPath = "Client.Devices.MCS8";
                    INetClient = DataAccess.INetClient;
                    INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
                    INetClient.Init();
                }
                String msgAlert = LanguageParse.GetContentByKey("10525") + LanguageParse.GetContentByKey("10534");
                // Published before Login is called, so it is already set when callbacks arrive.
                Utils.oCureLoginModel = oServerModel;
                INetClient.Login(oServerModel);
            });
            _t.Start();

            // OK stays disabled until a failure path in the callback enables it again.
            this.btnOK.Enabled = false;
            #endregion
        }

        /// <summary>
        /// Raised by INetClient, possibly on a non-UI thread, which is why UI changes here go
        /// through UISync.Execute or ShowMsg. Server login (SVR_EV_LOGIN) comes before media login
        /// (SDK_CMD_LOGIN_MEDIA).
        /// </summary>
        void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if (oEventCallBackModel.bEventCallBackModelType == VideoEnum.EventCallBackModelType.SVR_EV_LOGIN)
            {
                if (oEventCallBackModel.ErrorInfo == VideoEnum.ErrorInfo.Success)
                {
                    isGetDeviceList = true;

                    // On the first successful login with no saved entries, an empty list is
                    // created so the account can be added.
                    if (LocalConfig.RunConfig.ServerIpList == null)
                    {
                        LocalConfig.RunConfig.ServerIpList = new List<ServerModel>();
                    }

                    ServerModel oServerMo = null;
                    // Every entry loses its default flag, and only entries matching the current
                    // login get it back below.
                    foreach (ServerModel item in LocalConfig.RunConfig.ServerIpList)
                    {
                        item.isDefault = false;
                        // The password must match too, unless the entry keeps none, so logging in
                        // with a new password for a known account adds a second entry.
                        if (item.ServerType == oServerModel.ServerType && item.IpAddress == oServerModel.IpAddress && item.Port == oServerModel.Port && item.UserName == oServerModel.UserName && (item.Password == oServerModel.Password || string.IsNullOrEmpty(item.Password)))
                        {
                            item.isDefault = true;
                            item.isSavePassword = iscbkIsSavePwd;
                            item.isAutoLogin = oServerModel.isAutoLogin;
                            // The password is kept only when saving is chosen; otherwise it is
                            // cleared to null.
                            item.Password = iscbkIsSavePwd ? oServerModel.Password : null;
                            oServerMo = item;
                        }
                    }

                    // Unknown account: the model built at click time is stored, or a copy without
                    // the password when it is not to be saved, so it becomes the only default entry.
                    if (oServerMo == null)
                    {
                        oServerModel.isSavePassword = iscbkIsSavePwd;
                        if (iscbkIsSavePwd)
                        {
                            LocalConfig.RunConfig.ServerIpList.Add(oServerModel);
                        }
                        else
                        {
                            ServerModel oSaved = JsonHelper.JsonToObject<ServerModel>(JsonHelper.ObjectToJson(oServerModel));
                            oSaved.Password = null;
                            LocalConfig.RunConfig.ServerIpList.Add(oSaved);
                        }
                    }

                    // The click-time model is marked default in every case, whether or not it was
                    // the object added to the list.
                    oServerMo = oServerModel;
                    oServerMo.isDefault = true;

                    // Writes the updated account list to the local configuration.
                    LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
                                        
                    Utils.oCureLoginModel = oServerModel;
                }
                else
                {
                    // Failures are reported only while a login started by a click is in progress.
                    if (isLogining)
                    {
                        // Generic message, used for error codes not listed in the switch.
                        string msg = LanguageParse.GetContentByKey("10103") + LanguageParse.GetContentByKey("64005");

                        switch (oEventCallBackModel.ErrorInfo)
                        {
                            case VideoEnum.ErrorInfo.LoginErrorPwd:
                                msg = LanguageParse.GetContentByKey("96189");
                                break;
                            case VideoEnum.ErrorInfo.LoginErrorUserNameIsNull:
                                msg = LanguageParse.GetContentByKey("10114");
                                break;
                            case VideoEnum.ErrorInfo.LoginErrorUserNameIsNull2:
                                msg = LanguageParse.GetContentByKey("10113");
                                break;
                            case VideoEnum.ErrorInfo.LoginAccountIsOnlineClient:
                                msg = LanguageParse.GetContentByKey("10132");
                                break;
                            // Too many users: a notice window is shown, and after 5 s OK is
                            // clicked again. It returns early, so isLogining stays true and there
                            // is no Logout.
                            case VideoEnum.ErrorInfo.ErrorInfo_UserMaxLogin:
                                UISync.Execute(() =>
                                {
                                    msg = LanguageParse.GetContentByKey("96174");
                                    NotifyWindow nw = new NotifyWindow(msg);
                                    nw.SetDimensions(600, 120);
                                    nw.Notify(this);
                                });

                                new Task(() =>
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    UISync.Execute(() =>
                                    {
                                        btnOK_Click(null, null);
                                    });

                                }).Start();
                                return;
                            case VideoEnum.ErrorInfo.LicenseSysClient2LoginForbid:
                                msg = LanguageParse.GetContentByKey("10546");
                                break;
                            default:
                                break;
                        }

                        //重登陆。返回登陆窗口
                        ShowMsg(msg);
                        // Clears the login state and enables OK again. Logout then ends the failed
                        // session so that the next click can log in on the same INetClient.
                        isLogining = false;
                        UISync.Execute(() =>
                            {
                                this.btnOK.Enabled = true;
                            }
                       );

                        INetClient.Logout();
                    }
                }

            }

            // The second stage, which follows a successful server login.
            if (oEventCallBackModel.bEventCallBackModelType == VideoEnum.EventCallBackModelType.SDK_CMD_LOGIN_MEDIA)
            {
                if (oEventCallBackModel.ErrorInfo == VideoEnum.ErrorInfo.Success)
                {
                    // Removing a new delegate instance works because delegates with the same
                    // target and method compare equal, so no later events reach this form.
                    INetClient.OnEventCBCallBack -= new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);

                    // Audio settings come from the configuration; video is fixed to H264.
                    MediaAudioInfo oMediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
                    MediaVideoInfo oMediaVideoInfo = Utils.GetMediaVideoInfo(false, "H264");
                    TalkMediaGroup oTalkMediaGroup = new TalkMediaGroup();
                    oTalkMediaGroup.GroupName = LocalConfig.RunConfig.AdminGroupName;
                    oTalkMediaGroup.isAuto2Product = true;

                    oTalkMediaGroup.isAudioProduct = true;
                    oTalkMediaGroup.isAudioProduct = true;
                    oTalkMediaGroup.isAudioProductPause = true;
                    oTalkMediaGroup.isVideoProduct = true;
                    oTalkMediaGroup.isVideoProductPause = true;
                    // The media room handle is stored in Utils.
                    Utils.MediaHandle = INetClient.CreateMediaRoomData(oTalkMediaGroup, VideoEnum.TalkGroupType.ttADMINGROUP, oMediaAudioInfo, oMediaVideoInfo);

                    // isOK is set before FormClose, so FormClosing does not kill the process.
                    this.isOK = true;
                    FormClose();
                }
                else
                {

                    // Media login failed: a message is shown and OK is enabled again; isLogining
                    // is left as it is.
                    string msgAlert = LanguageParse.GetContentByKey("39805");
                    msgAlert += LanguageParse.GetContentByKey("10534");
                    ShowMsg(msgAlert);
                    UISync.Execute(() =>
                    {
                        this.btnOK.Enabled = true;
                    });
                }
            }
        }

        private delegate void ShowMsgDelegate(string msg);
        /// <summary>
        /// Calls itself again on the UI thread through Invoke when needed. Invoke blocks the
        /// calling thread until the modal message box is dismissed, and the loading animation is
        /// stopped first.
        /// </summary>
        private void ShowMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                ShowMsgDelegate _Delegate = ShowMsg;
                this.Invoke(_Delegate, msg);
            }
            else
            {
                loadingView1.Stop();
                MessageBox.Show(msg);
            }
        }

        private delegate void FormCloseDelegate();
        /// <summary>
        /// Closes the form on the UI thread at most once, using isClose; any exception during
        /// closing is caught and ignored.
        /// </summary>
        private void FormClose()
        {
            try
            {
                if (!isClose)
                {
                    if (InvokeRequired)
                    {
                        FormCloseDelegate _FormCloseDelegate = FormClose;
                        this.Invoke(_FormCloseDelegate);
                    }
                    else
                    {
                        notifyIcon1.Visible = false;
                        notifyIcon1.Dispose();
                        isClose = true;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 用户名切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbkUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected saved account into the form and makes it the current
            // oServerModel.
            ServerModel oselServer = this.cbkUserName.SelectedItem as ServerModel;

            if (oselServer != null)
            {
                oServerModel = oselServer;

                // The password box is filled only for accounts that saved one; otherwise it keeps
                // its previous text.
                if (oselServer.isSavePassword)
                {
                    this.txtPwd.Text = oServerModel.Password;
                }
                cbkIsSavePwd.Checked = oServerModel.isSavePassword;
                this.cbkIp.Text = oServerModel.IpAddress;
                txtPort.Text = oServerModel.Port.ToString();
                cbkSSL.Checked = oServerModel.isSSL;
                cbkAutoLogin.Checked = oServerModel.isAutoLogin;

                isSelectedIndexChanged = true;
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// A left click restores a minimised window as maximised; a right click opens the tray menu
        /// at the cursor.
        /// </summary>
        private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }

            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip_notify.Show(Cursor.Position);
            }

        }

        private void tsmiMainShow_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        private void tsmiOutSys_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// Releasing Enter starts a login, just as clicking OK does.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Copies the current fields into oServerModel, creating one if needed, and hands that same
        /// object to the settings dialog. After the dialog closes, the fields are read back from
        /// this form's oServerModel, so edits the dialog makes to that object appear here.
        /// </summary>
        private void picSetting_Click(object sender, EventArgs e)
        {
            frmSetting _frmSetting = new frmSetting();
            if (this.oServerModel == null)
            {
                this.oServerModel = new ServerModel();
            }

            this.oServerModel.IpAddress = cbkIp.Text.Replace(" ", "");
            this.oServerModel.UserName = cbkUserName.Text.Replace(" ", "");
            this.oServerModel.isSavePassword = cbkIsSavePwd.Checked;
            this.oServerModel.Password = txtPwd.Text;
            // Unparsable port text keeps the default 7711.
            Int32 iPort = 7711;
            if (!int.TryParse(txtPort.Text, out iPort))
            {
                iPort = 7711;
            }
            this.oServerModel.Port = iPort;
            this.oServerModel.isSSL = cbkSSL.Checked;
            _frmSetting.oServerModel = oServerModel;
            _frmSetting.ShowDialog();

            if (_frmSetting.oServerModel != null)
            {
                cbkIp.Text = oServerModel.IpAddress;
                cbkUserName.Text = oServerModel.UserName;
                txtPort.Text = oServerModel.Port.ToString();
                cbkSSL.Checked = oServerModel.isSSL;
                this.txtPwd.Text = oServerModel.Password;
                cbkAutoLogin.Checked = oServerModel.isAutoLogin;
            }
        }

        /// <summary>
        /// Rebuilds the user list with only the accounts for the chosen IP, sorted by user name.
        /// Selecting the first one raises cbkUserName_SelectedIndexChanged, which fills the
        /// remaining fields.
        /// </summary>
        private void cbkIp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isCheckIp)
            {
                string IpAddress = this.cbkIp.Text;
                this.cbkUserName.Items.Clear();
                foreach (ServerModel om in LocalConfig.RunConfig.ServerIpList.Where(m => m.IpAddress == IpAddress).OrderBy(m => m.UserName))
                {
                    om.ShowText = om.UserName;
                    this.cbkUserName.Items.Add(om);
                }

                if (this.cbkUserName.Items.Count > 0)
                {
                    this.cbkUserName.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Lets IP selection changes filter the user list from now on.
        /// </summary>
        private void cbkIp_MouseDown(object sender, MouseEventArgs e)
        {
            isCheckIp = true;
        }

    }
}
