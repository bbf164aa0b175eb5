/*
 * Lists the devices found by a network search in a grid and sends restart or SD-card format
 * commands to the selected ones. SearchDev clears the grid and starts a search; each found device
 * arrives through a callback that adds one row per new device ID, while a one-second timer hides
 * the loading image if nothing arrives. Restart and format reuse a stored login for the device if
 * there is one; otherwise they log in first and record the pending operation. When the login
 * response with a token arrives, the response handler looks up that record by handle and sends the
 * pending command. The record list is static, so every instance of this control shares it.
 */
using Client.Comm;
using Client.Comm.Language;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Client.IXTATEC.DeviceConf
{
    public partial class UC_SearchDevList : UserControl
    {
        /// <summary>
        /// Login records for devices this control has logged into, looked up by device ID or by
        /// login handle. Because it is static it outlives any one control instance.
        /// </summary>
        private static List<LoginDevModel> LoginDevModelList = new List<LoginDevModel>();
        private static int handle = 0;
        /// <summary>
        /// Ties a login handle and its token to a device, plus the operation to run once the login
        /// response arrives.
        /// </summary>
        public class LoginDevModel
        {
            public Model.DevInfo oDevInfo { get; set; }
            public int Handle
            {
                get;
                set;
            }
            /// <summary>
            /// Zero until a login response with a positive token is received for this handle.
            /// </summary>
            public long token { get; set; }
            /// <summary>
            /// 操作类型
            /// </summary>
            public OptType CureOptType { get; set; }
        }
        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OptType
        {
            none=0,
            Restart=1,
            FormatSdCar=2
        }
        /// <summary>
        /// Time the latest search started; the timer compares against it to stop showing the
        /// loading image.
        /// </summary>
        DateTime cureDateTime = DateTime.Now;
        /// <summary>
        /// Devices shown in the grid, in row order, handed to the configuration dialog.
        /// </summary>
        private List<Model.DevInfo> DevInfoList = new List<Model.DevInfo>();
        public UC_SearchDevList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the loading image until a search starts. The search callback is attached before
        /// SearchDev is called so that early results are not missed.
        /// </summary>
        private void UC_SearchDevList_Load(object sender, EventArgs e)
        {
            string picPath = Application.StartupPath + "\\images\\loading.gif";
            this.picSearchLoad.ImageLocation = picPath;
            this.picSearchLoad.Visible = false;
            DevApiWaper.OnSearchDevInfoCallback += new DevApiWaper.SearchDevInfoCallbackDelegate(DevApiWaper_OnSearchDevInfoCallback);
            SearchDev();
            DevApiWaper.OnSdkWaperRespone += new DevApiWaper.SdkWaperResponeDelegate(DevApiWaper_OnSdkWaperRespone);
           
            InitLanguage();
        }
       /// <summary>
       /// Replaces the designer's default captions with text looked up by key from the language
       /// resources.
       /// </summary>
       public  void InitLanguage()
        {
            this.tsbtnSearchDev.Text = LanguageParse.GetContentByKey("10019");
            this.btnSearch.Text = LanguageParse.GetContentByKey("10019");
            this.tsbtnConfigure.Text = LanguageParse.GetContentByKey("60014");
            this.tsbtnRestarts.Text = LanguageParse.GetContentByKey("16074");
            this.btnRestart.Text = LanguageParse.GetContentByKey("16074");
            this.btnFormatSdCar.Text = LanguageParse.GetContentByKey("96021");
            this.colDevId.HeaderText = LanguageParse.GetContentByKey("61004");
            this.ColDevIP.HeaderText = LanguageParse.GetContentByKey("39796");
            this.ColMacAddr.HeaderText = LanguageParse.GetContentByKey("39812");
            this.colVarsion.HeaderText = LanguageParse.GetContentByKey("39819");


        }

        /// <summary>
        /// Device responses can arrive on a non-UI thread, so the call is re-posted to the UI
        /// thread with Invoke before any state is touched.
        /// </summary>
        private void DevApiWaper_OnSdkWaperRespone(Model.SdkWaperRespone oSdkWaperRespone)
        {
            if (this.InvokeRequired)
            {
                Client.IXTATEC.DeviceConf.DevApiWaper.SdkWaperResponeDelegate action = new DevApiWaper.SdkWaperResponeDelegate(DevApiWaper_OnSdkWaperRespone);
                this.Invoke(action, oSdkWaperRespone);
            }
            else
            {
                #region 处理登陆数据 操作数据
                // Only login responses with a positive token are acted on. Any other command type,
                // and a login with no token, is ignored here.
                if (oSdkWaperRespone.cmd == DevConfigEnum.CmdType.LOGIN)
                {
                    Model.LoginModel loginMode = oSdkWaperRespone.data as Model.LoginModel;
                    if (loginMode != null && loginMode.token > 0)
                    {
                        // Matches the response to the record created when the login was started,
                        // by handle. A handle with no record means no operation is pending, so
                        // nothing is sent.
                        var Model = GetLoginDevModel(oSdkWaperRespone.Handle);
                        if (Model != null)
                        {
                            DevConfigEnum.CmdType cmdType = DevConfigEnum.CmdType.none;
                            // Maps the pending operation to a device command. OptType.none leaves
                            // cmdType at none, and RestartDev then sends nothing.
                            switch (Model.CureOptType)
                            {
                                case OptType.Restart:
                                    cmdType = DevConfigEnum.CmdType.CW_MANAGEDATA;
                                    break;
                                case OptType.FormatSdCar:
                                    cmdType = DevConfigEnum.CmdType.CW_DELSDFILE;
                                    break;
                            }
                            RestartDev(oSdkWaperRespone.Handle, loginMode.token, cmdType);
                            // After a restart, RestartDev has already dropped this record from the
                            // list. After a format the record stays with its token, so a later
                            // action on the same device skips the login.
                            Model.token = loginMode.token;
                        }
                    }
                }
                #endregion
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchDev();
        }
        /// <summary>
        /// Clears the grid and the device list before the new search, so results appear fresh;
        /// previous login records are kept.
        /// </summary>
        private void SearchDev()
        {
            this.picSearchLoad.Visible = true;
            this.cureDateTime = DateTime.Now;
            this.timer1.Start();
            this.dvDevList.Rows.Clear();
            this.DevInfoList.Clear();
            DevApiWaper.SearchDevList();
        }
        private void DevApiWaper_OnSearchDevInfoCallback(Model.DevInfo oDevInfo)
        {
            AddRows(oDevInfo);

        }
        private delegate void AddRowsDelegate(Model.DevInfo oDevInfo);
        /// <summary>
        /// Runs on the UI thread through Invoke. The first result hides the loading image and stops
        /// the timeout timer. A device ID already in the grid is skipped, so repeated replies add
        /// no rows.
        /// </summary>
        private void AddRows(Model.DevInfo oDevInfo)
        {
            if (this.InvokeRequired)
            {
                AddRowsDelegate action = new AddRowsDelegate(AddRows);
                this.Invoke(action, oDevInfo);
            }
            else
            {
                this.picSearchLoad.Visible = false;
                this.timer1.Stop();
                if (!isInDevList(oDevInfo.DevId))
                {
                    this.dvDevList.Rows.Add();
                    int count = dvDevList.Rows.Count - 1;
                    // The row Tag holds the device object; selection handlers and isInDevList read
                    // it back from there.
                    dvDevList.Rows[count].Tag = oDevInfo;
                    dvDevList["colDevId", count].Value = oDevInfo.DevId;
                    dvDevList["ColDevIP", count].Value = oDevInfo.IpAddress;
                    dvDevList["ColMacAddr", count].Value = oDevInfo.MacAddress;
                    dvDevList["colVarsion", count].Value = oDevInfo.VarSoftware;
                    DevInfoList.Add(oDevInfo);
                }
            }
        }
        /// <summary>
        /// Linear scan over the rows' Tag objects; rows without a device tag never match.
        /// </summary>
        private bool isInDevList(string DevId)
        {
            bool rst = false;
            foreach (DataGridViewRow row in dvDevList.Rows)
            {
                Model.DevInfo odev = (row.Tag as Model.DevInfo);
                if (odev != null && odev.DevId == DevId)
                {
                    rst = true;
                    break;
                }
            }
            return rst;
        }

        /// <summary>
        /// Uses only the first selected row and opens the configuration dialog modally. With no
        /// selection it shows a prompt instead.
        /// </summary>
        private void tsbtnConfig_Click(object sender, EventArgs e)
        {
            var ss = this.dvDevList.SelectedRows;
            if (ss.Count > 0)
            {
                Model.DevInfo odev = (ss[0].Tag as Model.DevInfo);
                if (odev != null)
                {
                    frmDevCofig oDevCfg = new frmDevCofig();
                    oDevCfg.oDevInfo= odev;
                    oDevCfg.DevInfoList = DevInfoList;
                    oDevCfg.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(LanguageParse.GetContentByKey("25034"));
            }
        }
        /// <summary>
        /// After one confirmation it acts on every selected row. A device with a stored login is
        /// restarted at once with its saved token. Otherwise it logs in and records Restart as
        /// pending, and the command goes out when the login response arrives.
        /// </summary>
        private void btnRestart_Click(object sender, EventArgs e)
        {
            var ss = this.dvDevList.SelectedRows;
            if (ss.Count > 0)
            {
                var dialogResult = MessageBox.Show(this, LanguageParse.GetContentByKey("96026"), "", MessageBoxButtons.OKCancel);
                if (dialogResult == System.Windows.Forms.DialogResult.OK)//重启
                {
                    foreach (DataGridViewRow item in ss)
                    {
                        Model.DevInfo odev = (item.Tag as Model.DevInfo);
                        if (odev != null)
                        {
                            var Model = GetLoginDevModel(odev.DevId);
                            if (Model != null)
                            {
                                RestartDev(Model.Handle, Model.token, DevConfigEnum.CmdType.CW_MANAGEDATA);
                                // Clears any pending operation so that a late login response for
                                // this handle does not send a second command.
                                Model.CureOptType = OptType.none;
                            }
                            else
                            {
                                int _handle = DevApiWaper.Login(odev);
                                // A handle of zero or less is treated as a failed login, and that
                                // device is skipped without a message.
                                if (_handle > 0)
                                {
                                    Model = new LoginDevModel();
                                    Model.CureOptType = OptType.Restart;
                                    Model.Handle = _handle;
                                    Model.oDevInfo = odev;
                                    // Token 0 marks the login as not yet answered; the response
                                    // handler fills it in.
                                    Model.token = 0;
                                    AddLoginModel(Model);
                                }
                            }
                        }
                    }
                } 
            }
            else
            {
                MessageBox.Show(LanguageParse.GetContentByKey("25034"));
            }
        }
        /// <summary>
        /// Builds the request for the given command and sends it over the given handle. A restart
        /// is serialized to JSON and sent with SetConfig2Dev, and its login record is then removed.
        /// A format goes through GetConfigFromDev and keeps the record. Any other command type
        /// sends nothing.
        /// </summary>
        void RestartDev(int _handle, long token, DevConfigEnum.CmdType bCmdType)
        {
            switch (bCmdType)
            {
                case DevConfigEnum.CmdType.CW_MANAGEDATA:
                    {
                        Model.RequestModel<Model.OptRestartModel> oModel = new Model.RequestModel<Model.OptRestartModel>();
                        oModel.data = new Model.OptRestartModel();
                        oModel.data.all = 1;
                        // The restart request always carries all = 1 and DataCmd = 5, along with
                        // the login token and the command code.
                        oModel.data.DataCmd = 5;
                        oModel.data.token = token;
                        oModel.data.cmd = (int)bCmdType;
                        DevApiWaper.SetConfig2Dev(Client.Comm.JsonHelper.ObjectToJson(oModel), _handle);
                        RemoveLoginModel(_handle);
                    }
                    break;
                case DevConfigEnum.CmdType.CW_DELSDFILE:
                    {
                        Model.RequestModel<Model.GetCmdModel> oModel = new Model.RequestModel<Model.GetCmdModel>();
                        oModel.data = new Model.GetCmdModel();
                        oModel.data.all = 1;
                        oModel.data.cmd = (int)bCmdType;
                        oModel.data.token = token;
                        DevApiWaper.GetConfigFromDev(oModel,_handle);
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the same rules as restart: send directly when a login record exists, otherwise
        /// log in and queue FormatSdCar for the login response.
        /// </summary>
        private void btnFormatSdCar_Click(object sender, EventArgs e)
        {
            var ss = this.dvDevList.SelectedRows;
            if (ss.Count > 0)
            {
                var dialogResult = MessageBox.Show(this, LanguageParse.GetContentByKey("96027"), "", MessageBoxButtons.OKCancel);
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (DataGridViewRow item in ss)
                    {
                        Model.DevInfo odev = (item.Tag as Model.DevInfo);
                        if (odev != null)
                        {
                            var Model = GetLoginDevModel(odev.DevId);
                            if (Model != null)
                            {
                                RestartDev(Model.Handle, Model.token, DevConfigEnum.CmdType.CW_DELSDFILE);
                                Model.CureOptType = OptType.none;
                            }
                            else
                            {
                                int _handle = DevApiWaper.Login(odev);
                                if (_handle > 0)
                                {
                                    Model = new LoginDevModel();
                                    Model.CureOptType = OptType.FormatSdCar;
                                    Model.Handle = _handle;
                                    Model.oDevInfo = odev;
                                    Model.token = 0;
                                    AddLoginModel(Model);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(LanguageParse.GetContentByKey("25034"));
            }
        }

        #region 登陆后需要操作的人，用LoginDevModel ，方便后面清除及操作
        //根据设备id 得到登陆的这个设备
        public LoginDevModel GetLoginDevModel(string DevId)
        {
            LoginDevModel Model = null;
            var MLs = LoginDevModelList.Where(m => m.oDevInfo != null && m.oDevInfo.DevId == DevId);
            if (MLs != null && MLs.Count() > 0)
            {
                Model = MLs.First();
            }
            return Model;
        }
        public LoginDevModel GetLoginDevModel(int Handle)
        {
            LoginDevModel Model = null;
            var MLs = LoginDevModelList.Where(m => m.oDevInfo != null && m.Handle == Handle);
            if (MLs != null && MLs.Count() > 0)
            {
                Model = MLs.First();
            }
            return Model;
        }
        //添加登陆后的一个model
        public void AddLoginModel(LoginDevModel oLoginDevModel)
        {
            LoginDevModelList.Add(oLoginDevModel);
        }
        //移除登陆后的一个model
        public void RemoveLoginModel(int Handle)
        {
            var MLs = LoginDevModelList.Where(m => m.oDevInfo != null && m.Handle == Handle);
            if (MLs != null && MLs.Count() > 0)
            {
                LoginDevModelList.Remove(MLs.First());
            }
        }
        #endregion
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            SearchDev();
        }

        private void tsbtnSearchDev_Click(object sender, EventArgs e)
        {
            SearchDev();
        }

        /// <summary>
        /// The toolbar button reuses the context-menu handler, so both follow the same selection
        /// rules.
        /// </summary>
        private void tsbtnConfigure_Click(object sender, EventArgs e)
        {
            tsbtnConfig_Click(null,null);
        }

        private void tsbtnUpgrades_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both the toolbar and context-menu restart entries route to the bottom restart button's
        /// handler, so all three behave the same.
        /// </summary>
        private void tsbtnRestarts_Click(object sender, EventArgs e)
        {
            btnRestart_Click(null, null);
        }

        private void tsbtnRestart_Click(object sender, EventArgs e)
        {
            btnRestart_Click(null, null);
        }

        /// <summary>
        /// Any double-click in the grid opens the dialog for the currently selected row, not for
        /// the clicked cell.
        /// </summary>
        private void dvDevList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            tsbtnConfig_Click(null, null);
        }

        /// <summary>
        /// Fires each second while a search waits for results. If a search starts at t = 0, the
        /// tick near 11 s is the first with more than 10 s elapsed, which hides the loading image
        /// and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if ((DateTime.Now - cureDateTime).TotalSeconds > 10d)
            {
                this.picSearchLoad.Visible = false;
                this.timer1.Stop();
            }

        }
    }
}
