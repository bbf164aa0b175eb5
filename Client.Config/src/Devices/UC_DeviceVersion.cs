/*
 * Shows one device's identity, status and operator details fetched from the server, and lets the
 * user send settings back, switch recording on or off and request a remote reboot. The caller sets
 * oNodeModeEx, and every action takes the device id from oNodeModeEx.oDvsModel. Each request runs
 * on a background Task that calls INetClient, and its UI changes are passed back through
 * UISync.Execute. picLoading is shown when a request starts and hidden when it finishes. Load
 * fills the network drop-down before the first fetch, so the index that the response selects
 * already exists.
 */
using CxFlatUI;
using Client.Comm;
using Language = Client.Comm.Language;
using Client.Comm.Model;
using static Client.Devices.Interface.DataAccess;
using Client.Devices.MCS8;
using Client.Config.Devices.model;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Client.Config.Devices
{
    public partial class UC_DeviceVersion : UserControl
    {
        /// <summary>
        /// The device node this control works on. It must be set, with a non-null oDvsModel, before
        /// loading or GetData; GetDeviceInfo and btnSet_Click return early without it.
        /// </summary>
        public NodeModeEx oNodeModeEx = null;

        public UC_DeviceVersion()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the designer's
            // default texts.
            InitLanguage();
        }
        /// <summary>
        /// 修改语言
        /// </summary>
        public void InitLanguage()
        {
            // Each caption is looked up by a fixed language key. Calling this again after a
            // language switch refreshes the labels and buttons.
            btnGetDeviceInfo.Text = Language.LanguageParse.GetContentByKey("96022");
            btnSet.Text = Language.LanguageParse.GetContentByKey("33008");
            lblDevId.Text = Language.LanguageParse.GetContentByKey("61004");
            lblDevName.Text = Language.LanguageParse.GetContentByKey("39907");
            lblLinuxVerison.Text = Language.LanguageParse.GetContentByKey("39938");
            lblSoftWareVerison.Text = Language.LanguageParse.GetContentByKey("39939");
            lblbattery.Text = Language.LanguageParse.GetContentByKey("96125");
            lblRecording.Text = Language.LanguageParse.GetContentByKey("39816");
            lbltotalSize.Text = Language.LanguageParse.GetContentByKey("96126");
            lblFreeSize.Text = Language.LanguageParse.GetContentByKey("96127");
            lblGPS.Text = Language.LanguageParse.GetContentByKey("80005");
            lblnetwork.Text = Language.LanguageParse.GetContentByKey("27112");
            lblpeopleNo.Text = Language.LanguageParse.GetContentByKey("96128");
            lblpeopleName.Text = Language.LanguageParse.GetContentByKey("20054");
            lblCameraId.Text = Language.LanguageParse.GetContentByKey("96168");
            btnRestart.Text = Language.LanguageParse.GetContentByKey("16074");
            lblPeopleUnit.Text = Language.LanguageParse.GetContentByKey("96209");
            lblSignal.Text = Language.LanguageParse.GetContentByKey("96129");
        }
        private void UC_DeviceVersion_Load(object sender, EventArgs e)
        {
            // The loading animation is read from the images folder under the application's startup
            // directory.
            string strLoading = Application.StartupPath + "\\images\\";
            picLoading.ImageLocation = strLoading + "loading.gif";
            // Order matters: index 0 and index 1 are the two network states that GetDeviceInfo
            // selects and btnSet_Click sends. These items are added each time Load runs.
            cbkNetwork.Items.Add(Language.LanguageParse.GetContentByKey("84506"));
            cbkNetwork.Items.Add(Language.LanguageParse.GetContentByKey("84507"));

            GetDeviceInfo();
        }

        /// <summary>
        /// Public refresh entry for the host, doing the same as the fetch button.
        /// </summary>
        public void GetData()
        {
            GetDeviceInfo();
        }

        private void GetDeviceInfo()
        {
            // With no node or device model, nothing is requested and the loading image stays as it
            // was.
            if (oNodeModeEx == null) { return; }
            if (oNodeModeEx.oDvsModel == null) { return; }
            txtDevId.Text = oNodeModeEx.oDvsModel.szIDNO;
            txtDevname.Text = oNodeModeEx.oDvsModel.szName;
            // The request payload carries only the device id.
            MediaKind oMediaKind = new MediaKind();
            oMediaKind.devId = oNodeModeEx.oDvsModel.szIDNO;
            picLoading.Visible = true;
            // The camera id row is hidden for devices that are not cameras. Nothing in this
            // control sets it visible again.
            if (oNodeModeEx.oDvsModel.nDevType != VideoEnum.DeviceType.DEVICE_CAMERA)
            {
                lblCameraId.Visible = false;
                cbkCameraId.Visible = false;
            }

            Task task = new Task(() =>
            {
                // Runs off the UI thread. A null result skips all field updates, but the loading
                // image is still hidden below.
                var strResult = INetClient.GetMsgFromServer("", "getDeviceInfo", oMediaKind);
                if (strResult != null)
                {
                    // If parsing fails or data is null, the fields keep their previous values.
                    var responseObj = JsonHelper.JsonToObject<ResponseModel<Client.Comm.Model.DevConf.DeviceVersion>>(strResult);
                    if (responseObj != null)
                    {
                        var oDeviceVersion = responseObj.data;
                        if (oDeviceVersion != null)
                        {
                            UISync.Execute(() =>
                            {
                                txtLinuxVerison.Text = oDeviceVersion.hardware;
                                txtSoftWareVerison.Text = oDeviceVersion.version;
                                txtBattery.Text = oDeviceVersion.battery + "%";
                                // A network value of 1 selects index 1; any other value, including
                                // 2, selects index 0.
                                if (oDeviceVersion.network == 1)
                                    cbkNetwork.SelectedIndex = 1;
                                else
                                    cbkNetwork.SelectedIndex = 0;
                                switchRecordOpen.Checked = (oDeviceVersion.recording == 1);
                                // totalSize is divided by 1024 twice and shown with a G suffix.
                                // For example, 31457280 becomes 30.00G.
                                txtTotalSize.Text = (oDeviceVersion.totalSize / 1024.0 / 1024).ToString("0.00") + "G";
                                // Free space is total minus used. For example, total 31457280 and
                                // used 10485760 leave 20971520, shown as 20.00G.
                                txtUseSize.Text = ((oDeviceVersion.totalSize - oDeviceVersion.useSize) / 1024.0 / 1024).ToString("0.00") + "G";
                                // Shown as latitude, then longitude.
                                txtLngLat.Text = oDeviceVersion.lat + "," + oDeviceVersion.lng;
                                txtPeopleNo.Text = oDeviceVersion.peopleNo;
                                // Name and unit arrive Base64-encoded; btnSet_Click encodes them
                                // the same way when sending.
                                txtPeopleName.Text = Utils.FromBase64String(oDeviceVersion.peopleName);
                                txtPeopleUnit.Text = Utils.FromBase64String(oDeviceVersion.peopleUnit);
                                // cameraId is used directly as an index into the designer items
                                // "0", "1" and "2".
                                cbkCameraId.SelectedIndex = oDeviceVersion.cameraId;

                                if (oDeviceVersion.network == 1)
                                {
                                    // The Wi-Fi level is scaled against 7 and truncated. For
                                    // example, level 5 gives 5/7*100 = 71.4, shown as 71%. The raw
                                    // signal text follows after four spaces.
                                    string showSignal = Language.LanguageParse.GetContentByKey("96129") + ":" + ((int)(oDeviceVersion.wifiNetworkSignalLevel / 7.0f * 100.0f)).ToString() + "%";
                                    txtSignal.Text = showSignal + "    " + oDeviceVersion.wifiNetworkSignal;
                                }
                                if (oDeviceVersion.network == 2)
                                {
                                    // The mobile level is scaled against 4, so level 3 shows 75%.
                                    // Network values other than 1 or 2 leave txtSignal unchanged.
                                    string showSignal = Language.LanguageParse.GetContentByKey("96129") + ":" + ((int)(oDeviceVersion.mobileNetSignalLevel / 4.0f * 100.0f)).ToString() + "%";
                                    txtSignal.Text = showSignal + "    " + oDeviceVersion.mobileNetworkSignal;
                                }
                            });
                        }
                    }
                }
                UISync.Execute(() =>
                {
                    picLoading.Visible = false;
                });
            });
            task.Start();
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceInfo();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Same guards as GetDeviceInfo, checked before the loading image is shown.
            if (oNodeModeEx == null) { return; }
            if (oNodeModeEx.oDvsModel == null) { return; }
            picLoading.Visible = true;
            var oSetDeviceInfo = new SetDeviceInfo();
            oSetDeviceInfo.devId = oNodeModeEx.oDvsModel.szIDNO;
            // Index 1 (Wi-Fi) is sent as 1 and index 0 (mobile network) as 2, the values Load reads.
            oSetDeviceInfo.network = cbkNetwork.SelectedIndex == 1 ? 1 : 2;
            // Employee number is sent as typed. cameraId is the selected index, which is -1 when
            // nothing is selected.
            oSetDeviceInfo.peopleNo = txtPeopleNo.Text;
            oSetDeviceInfo.cameraId = cbkCameraId.SelectedIndex;
            // Encoded to match the Base64 decoding in GetDeviceInfo.
            oSetDeviceInfo.peopleName = Utils.ToBase64String(txtPeopleName.Text);
            oSetDeviceInfo.peopleUnit = Utils.ToBase64String(txtPeopleUnit.Text);
            Task task = new Task(() =>
            {
                var resultObj = INetClient.GetMsgFromServer("", "setDeviceInfo", oSetDeviceInfo);
                // The loading image is hidden whether or not a reply came back, but the dialog
                // appears only for a non-null reply.
                UISync.Execute(() =>
                {
                    picLoading.Visible = false;
                    if (resultObj != null)
                    {
                        var strmsg = Language.LanguageParse.GetContentByKey("10035");
                        // Success is judged by finding the literal "ok":true in the raw JSON, not
                        // by parsing it. The message joins a prefix text with the success or
                        // failure text.
                        if (resultObj.Contains("\"ok\":true"))
                        {
                            strmsg = strmsg + Language.LanguageParse.GetContentByKey("64006");
                        }
                        else
                        {
                            strmsg = strmsg + Language.LanguageParse.GetContentByKey("64005");
                        }
                        WinForm.UI.Forms.DialogForm.Show(strmsg);
                    }
                });
            });
            task.Start();
        }

        private void switchRecordOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Defaults to stopping recording; checking the switch chooses startRecord instead.
            var strmethon = ("stopRecord");
            picLoading.Visible = true;
            if (switchRecordOpen.Checked)
            {
                strmethon = "startRecord";
            }
            var record = new DevRecordModel();
            record.devId = oNodeModeEx.oDvsModel.szIDNO;
            record.channelId = "";
            record.peopleNo = txtPeopleNo.Text;
            // workNo receives the name text as typed, without the Base64 encoding that
            // btnSet_Click applies.
            record.workNo = txtPeopleName.Text;
            record.storType = 0;
            Task task = new Task(() =>
            {
                var result = INetClient.GetMsgFromServer("", strmethon, record);
                // The loading image is hidden only when a response string came back.
                if (result != null)
                {
                    var responseObj = JsonHelper.JsonToObject<ResponseModel<RecordInfo>>(result);
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                    });
                }
            });
            task.Start();
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms with Yes.
            if (WinForm.UI.Forms.DialogForm.Show(Language.LanguageParse.GetContentByKey("39073"), "", WinForm.UI.Forms.MessageFormIcon.Question, WinForm.UI.Forms.MessageFormButtons.YesNo) == DialogResult.Yes)
            {
                picLoading.Visible = true;
                Task task = new Task(() =>
                {
                    // This id links the reboot request to its reply in NetMsgDataPool.
                    int nUserdata = Utils.GetUserData();
                    CanSubTalkModel oCanSubTalkModel = new CanSubTalkModel();
                    oCanSubTalkModel.devId = oNodeModeEx.oDvsModel.szIDNO;
                    oCanSubTalkModel.serverId = oNodeModeEx.oDvsModel.ServerCode;
                    // Sent without waiting; the loop below polls the pool for the reply.
                    INetClient.SendData2Server("", "teleReboot", oCanSubTalkModel, nUserdata);
                    DateTime dtnow = DateTime.Now;
                    double ncalltimeout = 0;
                    string responseStr = "";
                    // Polls every 50 ms for about 10 seconds, measured as elapsed milliseconds
                    // since sending. When a reply is found, it is removed from the pool and the
                    // loop ends. Exceptions are logged and polling continues.
                    while (ncalltimeout < 10000)
                    {
                        try
                        {
                            NetMsgDataPool.RequestModelEx oRequestModelEx = NetMsgDataPool.GetRequestModelExbyId(nUserdata);
                            if (oRequestModelEx != null)
                            {
                                if (oRequestModelEx.strResponse != null)
                                {
                                    NetMsgDataPool.Remove(nUserdata);
                                    responseStr = oRequestModelEx.strResponse;
                                    break;
                                }
                            }
                            ncalltimeout = (DateTime.Now - dtnow).TotalMilliseconds;
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteErrorLog(ex.Message);
                        }
                        Thread.Sleep(50);
                    }
                    // The HTTP fallback below runs when no reply arrived at all, or when the reply
                    // parses with errorCode 500. Any other parsed reply, or one that fails to
                    // parse, skips it.
                    bool istimeout = true;
                    ResponseModel<object> msg = null;
                    if (!string.IsNullOrEmpty(responseStr))
                    {
                        msg = JsonHelper.JsonToObject<ResponseModel<object>>(responseStr);
                        if (msg != null)
                        {
                            if (msg.errorCode == 500)
                            { istimeout = false; }
                        }
                    }
                    else
                    {
                        istimeout = false;
                    }
                    if (!istimeout)
                    {
                        // The fallback needs the current login. The URL has the form
                        // http(s)://{IpAddress}:{Port}/api/postData?token={token}, with https when
                        // isSSL is set and the token appended only when oConnecteInfo exists.
                        if (Utils.oCureLoginModel != null)
                        {
                            string strurl = "http://";
                            if (Utils.oCureLoginModel.isSSL) { strurl = "https://"; }
                            strurl = strurl + Utils.oCureLoginModel.IpAddress + ":" + Utils.oCureLoginModel.Port + "/api/postData?token=";
                            if (Utils.oConnecteInfo != null)
                            {
                                strurl = strurl + Utils.oConnecteInfo.token;
                            }
                            // The same device and server payload is wrapped with a fresh id from
                            // GetUserData, serialized to JSON and posted. The reply is not read.
                            RequestModel m = new RequestModel() { method = "teleReboot", request = true, id = Utils.GetUserData(), data = oCanSubTalkModel };
                            string str = JsonHelper.ObjectToJson(m, false);
                            Utils.HttpPost(strurl, str);
                        }
                    }
                    // Hidden after both the polling and any fallback post have finished.
                    UISync.Execute(() =>
                    {
                        picLoading.Visible = false;
                    });
                });
                task.Start();
            }
        }
    }
}
