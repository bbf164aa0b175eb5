/*
 * Reads and writes a device's GB28181 registration settings through the server. GetData, which the
 * Get button also calls, sends "getGb28181Conf" with the device's szIDNO. It parses the JSON reply
 * on a background task and copies the values into the text boxes and switches on the UI thread.
 * BtnSet_Click gathers the fields into a Gb28181Config, using fallback values for numbers that
 * don't parse, and sends "setGb28181Conf". Both need oNodeModeEx and its oDvsModel to be set
 * first, and picLoading shows while a request is running.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Devices.Interface.DataAccess;
using Client.Config.Devices.model;

namespace Client.Config.Devices
{
    public partial class UC_Gb28181Config : UserControl
    {
        /// <summary>
        /// The caller must assign this before GetData or Set is used; oDvsModel.szIDNO is the
        /// device ID sent in both requests.
        /// </summary>
        public NodeModeEx oNodeModeEx;

        public UC_Gb28181Config()
        {
            InitializeComponent();
            // The Click handlers are attached here, because the designer code only wires the Load
            // event.
            btnSet.Click += BtnSet_Click;
            btnGet.Click += BtnGet_Click;
        }

        private void UC_Gb28181Config_Load(object sender, EventArgs e)
        {
            // The spinner GIF is loaded from the images folder under the application's startup
            // directory.
            string strLoadingImgPath = Application.StartupPath + "\\images\\";
            picLoading.ImageLocation = strLoadingImgPath + "loading.gif";
        }

        public void GetData()
        {
            // With no node or device model selected, it returns silently: no request is sent and
            // no message is shown.
            if (oNodeModeEx == null)
            {
                return;
            }

            if (oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            //获取到数据后，更新UI界面

            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;
            picLoading.Visible = true;
            // The network call runs off the UI thread, and every control update is sent back
            // through UISync.Execute; the task is only created here and is started at the end of
            // the method.
            Task task = new Task(() =>
            {
                // 创建请求接口
                string resString = INetClient.GetMsgFromServer("", "getGb28181Conf", oMediaKind);

                if (resString != null)
                {
                    ResponseModel<Gb28181Config> oRes = JsonHelper.JsonToObject<ResponseModel<Gb28181Config>>(resString);
                    if (oRes != null)
                    {
                        Gb28181Config oGb28181Cfg = oRes.data;
                        if (oGb28181Cfg != null)
                        {
                            // The reply is applied only when username or domain is non-empty, so
                            // an empty config leaves the current field values (such as the
                            // designer defaults) in place.
                            if ((oGb28181Cfg.username != null && oGb28181Cfg.username != "") || (oGb28181Cfg.domain != null && oGb28181Cfg.domain != ""))
                            {
                                UISync.Execute(() =>
                                {
                                    txtServerId.Text = oGb28181Cfg.serverId;
                                    txtDomain.Text = oGb28181Cfg.domain;
                                    txtUrl.Text = oGb28181Cfg.url;
                                    this.txtPort.Text = oGb28181Cfg.port.ToString();
                                    this.txtDevId.Text = oGb28181Cfg.username;
                                    this.txtPassword.Text = oGb28181Cfg.password;
                                    this.txtChannelId.Text = oGb28181Cfg.channelId;
                                    this.txtLocalIp.Text = oGb28181Cfg.localIp;
                                    this.txtLocalPort.Text = oGb28181Cfg.localPort.ToString();
                                    this.txtAudioVec.Text = oGb28181Cfg.audioVec;
                                    this.txtRegisterTime.Text = oGb28181Cfg.registerTime.ToString();
                                    this.txtRegisterSpan.Text = oGb28181Cfg.registerSpan.ToString();
                                    this.txtHeartbeatSpan.Text = oGb28181Cfg.heartbeatSpan.ToString();
                                    this.txtMaxHeartbeatTimes.Text = oGb28181Cfg.maxHeartbeatTimes.ToString();
                                    this.switchTcpSip.Checked = oGb28181Cfg.tcpSip;
                                    this.switchTcpRtp.Checked = oGb28181Cfg.tcpRtp;
                                    string name = "";
                                    if (oGb28181Cfg.name != null && oGb28181Cfg.name != "")
                                    {
                                        // The device name is sent Base64-encoded, matching
                                        // ToBase64String in BtnSet_Click; a null or empty name
                                        // clears txtName.
                                        name = Utils.FromBase64String(oGb28181Cfg.name);
                                    }
                                    this.txtName.Text = name;
                                });
                            }
                        }
                    }
                }
                //停止等等
                UISync.Execute(() =>
                {
                    // This runs whether or not any fields were updated, so an empty or null reply
                    // still hides the spinner.
                    picLoading.Visible = false;
                });
            });
            task.Start();
        }

        // 读取设备上配置的GB28181信息
        private void BtnGet_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private void BtnSet_Click(object sender, EventArgs e)
        {
            if (this.oNodeModeEx == null)
            {
                return;
            }

            if (this.oNodeModeEx.oDvsModel == null)
            {
                return;
            }
            // The spinner is shown only after both checks pass, so the early returns never leave
            // it visible.
            picLoading.Visible = true;

            Gb28181Config oGb28181Cfg = new Gb28181Config();
            oGb28181Cfg.serverId = this.txtServerId.Text;
            oGb28181Cfg.domain = this.txtDomain.Text;
            oGb28181Cfg.url = this.txtUrl.Text;
            int port = 5060;
            // TryParse sets port to 0 when it fails, so the fallback must be assigned again; for
            // example, the text "abc" gives 5060.
            if (!int.TryParse(txtPort.Text, out port))
            {
                port = 5060;
            }
            oGb28181Cfg.port = port;
            oGb28181Cfg.username = this.txtDevId.Text;
            oGb28181Cfg.password = this.txtPassword.Text;
            oGb28181Cfg.channelId = this.txtChannelId.Text;
            oGb28181Cfg.localIp = this.txtLocalIp.Text;
            int localPort = 5060;
            if (!int.TryParse(txtLocalPort.Text, out localPort))
            {
                localPort = 5060;
            }
            oGb28181Cfg.localPort = localPort;
            oGb28181Cfg.audioVec = this.txtAudioVec.Text;
            // The same parse-or-fallback pattern is used for each numeric field: 360000 here, 60
            // for register span, heartbeat span and max heartbeat times.
            int registerTime = 360000;
            if (!int.TryParse(txtRegisterTime.Text, out registerTime))
            {
                registerTime = 360000;
            }
            oGb28181Cfg.registerTime = registerTime;

            int registerSpan = 60;
            if (!int.TryParse(txtRegisterSpan.Text, out registerSpan))
            {
                registerSpan = 60;
            }
            oGb28181Cfg.registerSpan = registerSpan;
            int heartbeatSpan = 60;
            if (!int.TryParse(txtHeartbeatSpan.Text, out heartbeatSpan))
            {
                heartbeatSpan = 60;
            }
            oGb28181Cfg.heartbeatSpan = heartbeatSpan;
            int maxHeartbeatTimes = 60;
            if (!int.TryParse(txtMaxHeartbeatTimes.Text, out maxHeartbeatTimes))
            {
                maxHeartbeatTimes = 60;
            }
            oGb28181Cfg.maxHeartbeatTimes = maxHeartbeatTimes;
            oGb28181Cfg.tcpSip = this.switchTcpSip.Checked;
            oGb28181Cfg.tcpRtp = this.switchTcpRtp.Checked;
            // The name is Base64-encoded for sending, and an empty box sends an empty string; the
            // text is not trimmed, so spaces are encoded as well.
            oGb28181Cfg.name = this.txtName.Text == "" ? "" : Utils.ToBase64String(this.txtName.Text);
            // devId tells the server which device the settings apply to.
            oGb28181Cfg.devId = oNodeModeEx.oDvsModel.szIDNO;

            Task task = new Task(() =>
            {
                // 创建请求接口
                string resultObj = INetClient.GetMsgFromServer("", "setGb28181Conf", oGb28181Cfg);
                // The reply is parsed as ResponseModel<RecordInfo>, and only its ok flag is used
                // below.
                ResponseModel<RecordInfo> oResponse = resultObj == null ? null : JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(resultObj);

                UISync.Execute(() =>
                {
                    picLoading.Visible = false;

                    // A null reply shows no dialog at all; otherwise message 24006 is shown by
                    // default and replaced with 24007 when ok is true.
                    if (resultObj != null)
                    {
                        string show = LanguageParse.GetContentByKey("24006");//显示状态
                        if (oResponse != null && oResponse.ok)
                        {
                            show = LanguageParse.GetContentByKey("24007");
                        }
                        WinForm.UI.Forms.DialogForm.Show(show, "", WinForm.UI.Forms.MessageFormIcon.Information, WinForm.UI.Forms.MessageFormButtons.OK);
                    }
                });
            });
            task.Start();
        }

    }
}
