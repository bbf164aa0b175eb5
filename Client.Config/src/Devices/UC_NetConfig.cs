/*
 * Shows a device's Wi-Fi state (mode, IP, MAC, signal) and sends a new SSID and password to it.
 * Load only sets the spinner image. Data is fetched when the caller invokes GetData or the user
 * presses the get button. Requests run on background Tasks through INetClient.GetMsgFromServer,
 * with "getDeviceWifi" to read and "setDeviceWifi" to write. Results are applied through
 * Comm.UISync.Execute while picLoading is visible, and oNodeModeEx must be assigned before any
 * request can start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static Client.Devices.Interface.DataAccess;

namespace Client.Config.Devices
{
    public partial class UC_NetConfig : UserControl
    {
        /// <summary>
        /// While this field or its oDvsModel is null, GetDeviceInfo and btnSet_Click return without
        /// changing the UI.
        /// </summary>
        public Comm.Model.NodeModeEx oNodeModeEx;

        public UC_NetConfig()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// The IP, MAC and SSID labels are not set here and keep their designer captions.
        /// </summary>
        public void InitLanguage()
        {
            this.btnGetDeviceInfo.Text = Comm.Language.LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = Comm.Language.LanguageParse.GetContentByKey("33008");

            this.lblDevId.Text = Client.Comm.Language.LanguageParse.GetContentByKey("61004");
            this.lblDevName.Text = Client.Comm.Language.LanguageParse.GetContentByKey("39907");
            this.lblwifiMode.Text = Client.Comm.Language.LanguageParse.GetContentByKey("39831");
            this.lblsignal.Text = Client.Comm.Language.LanguageParse.GetContentByKey("96129");
            this.lblPwd.Text = Client.Comm.Language.LanguageParse.GetContentByKey("10102");
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_NetConfig_Load(object sender, EventArgs e)
        {
            // No fetch happens here; the owner has to call GetData after setting oNodeModeEx.
            string dir = Application.StartupPath + "\\images\\";
            this.picLoading.ImageLocation = dir + "loading.gif";
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            GetDeviceInfo();
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        private void GetDeviceInfo()
        {
            if (oNodeModeEx == null)
            {
                return;
            }

            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }

            // Filled synchronously from the local model, so these two fields update even if the
            // server never answers.
            txtDevId.Text = oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = oNodeModeEx.oDvsModel.szName;

            var oMediaKind = new Comm.Model.MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;

            this.picLoading.Visible = true;

            var task = new System.Threading.Tasks.Task(() =>
            {
                // Runs on a worker thread, so the reply is applied to the controls only inside
                // UISync.Execute.
                var msg = INetClient.GetMsgFromServer("", "getDeviceWifi", oMediaKind);

                if (msg != null)
                {
                    var response = Comm.JsonHelper.JsonToObject<Client.Comm.Model.ResponseModel<Client.Config.Devices.model.DeviceWifi>>(msg);
                    if (response != null)
                    {
                        var oDeviceWifi = response.data;
                        if (oDeviceWifi != null)
                        {
                            Comm.UISync.Execute(() =>
                            {
                                // Mode 1 uses the key 84507 text and mode 2 shows the literal
                                // "AP". Every other value, including 0, keeps the key 39713 text.
                                string strWfMod = Comm.Language.LanguageParse.GetContentByKey("39713");
                                if (oDeviceWifi.wifiMode == 1)
                                {
                                    strWfMod = Comm.Language.LanguageParse.GetContentByKey("84507");

                                }
                                if (oDeviceWifi.wifiMode == 2)
                                {
                                    strWfMod = "AP";
                                }

                                this.txtwifiMode.Text = strWfMod;
                                this.txtIP.Text = oDeviceWifi.ip;
                                this.txtmac.Text = oDeviceWifi.mac;
                                this.txtsignal.Text = oDeviceWifi.signal.ToString();
                                this.txtSsid.Text = oDeviceWifi.ssid;
                                // The password returned by the server fills the editable box, so
                                // pressing Set without editing sends the same SSID and password
                                // back.
                                this.txtPwd.Text = oDeviceWifi.pwd;
                            });
                        }
                    }
                }

                // Runs after the data update whether or not the reply parsed, so each completed
                // fetch hides the spinner.
                Comm.UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;
                });
            });
            task.Start();
        }

        /// <summary>
        /// 点击获取设备信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceInfo();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (oNodeModeEx == null)
            {
                return;
            }

            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }

            this.picLoading.Visible = true;

            var oSetDeviceWifi = new model.SetDeviceWifi();
            oSetDeviceWifi.devId = oNodeModeEx.oDvsModel.szIDNO;
            // Always sent as 1, whatever mode the device currently reports.
            oSetDeviceWifi.wifiMode = 1;
            // SSID and password are sent exactly as typed, including empty strings.
            oSetDeviceWifi.ssid = this.txtSsid.Text;
            oSetDeviceWifi.pwd = this.txtPwd.Text;

            var task = new System.Threading.Tasks.Task(() =>
            {
                var resultObj = INetClient.GetMsgFromServer("", "setDeviceWifi", oSetDeviceWifi);
                // A null reply shows the key 10035 text followed by the key 64005 text, and the
                // return skips the normal result handling below.
                if (resultObj == null)
                {
                    Comm.UISync.Execute(() =>
                    {
                        this.picLoading.Visible = false;
                        string failText = Client.Comm.Language.LanguageParse.GetContentByKey("10035") + Client.Comm.Language.LanguageParse.GetContentByKey("64005");
                        WinForm.UI.Forms.DialogForm.Show(failText, "", WinForm.UI.Forms.MessageFormIcon.Info, WinForm.UI.Forms.MessageFormButtons.OK);
                    });
                    return;
                }

                Comm.UISync.Execute(() =>
                {
                    this.picLoading.Visible = false;

                    string text = Client.Comm.Language.LanguageParse.GetContentByKey("10035");
                    // Success is decided by a plain substring search of the raw JSON rather than
                    // by parsing it. A reply written as "ok": true, with a space, does not match
                    // and shows the 64005 text.
                    if (resultObj != null && resultObj.Contains("\"ok\":true"))
                    {
                        text += Client.Comm.Language.LanguageParse.GetContentByKey("64006");
                    } 
                    else
                    {
                        text += Client.Comm.Language.LanguageParse.GetContentByKey("64005");
                    }
                    WinForm.UI.Forms.DialogForm.Show(text, "", WinForm.UI.Forms.MessageFormIcon.Info, WinForm.UI.Forms.MessageFormButtons.OK);
                });
            });
            task.Start();
        }
    }
}
