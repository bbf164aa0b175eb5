/*
 * Configures one searched device through the static DevApiWaper event and calls. On Load the form
 * subscribes to OnSdkWaperRespone and logs in. The LOGIN reply stores the token and reads the
 * selected tab. Every request carries LoginHandle, and each reply comes back through the same
 * handler, which fills the controls and caches that tab's model. Writes are built from those
 * cached models, so a tab must have been read before it can be written. The copy button refreshes
 * the cached time or encoding model from the controls and hands it to frmSelectSearchDevList.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.IXTATEC.DeviceConf.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;

namespace Client.IXTATEC.DeviceConf
{
    /// <summary>
    /// 设备配置: logs in to one searched device, then reads and writes its Wi-Fi, unit, centre
    /// platform, time and video-encoding settings, one tab each. Time and encoding can be copied
    /// to other searched devices through frmSelectSearchDevList.
    /// </summary>
    public partial class frmDevCofig : MaterialForm
    {
        /// <summary>
        /// Taken from the shared MaterialSkin instance; registering the form in the constructor
        /// makes it use the shared theme.
        /// </summary>
        private readonly MaterialSkinManager materialSkinManager;
        /// <summary>
        /// The device to configure, set by the caller before the form is shown.
        /// </summary>
        public DevInfo oDevInfo;
        /// <summary>
        /// The devices found by the search, handed on to frmSelectSearchDevList for copying.
        /// </summary>
        public List<DevInfo> DevInfoList = new List<DevInfo>();
        /// <summary>
        /// Handle returned by DevApiWaper.Login and passed with every request; the response handler
        /// drops replies whose Handle differs. It stays 0 until Load logs in.
        /// </summary>
        public int LoginHandle = 0;
        /// <summary>
        /// Session token from the LOGIN reply. While it is 0 or negative, GetConfig and SetConfig
        /// return at once, so nothing can be read or written before login succeeds.
        /// </summary>
        public Int64 token = 0;

        /// <summary>
        /// Last model read for each tab, replaced by every GET reply. SetConfig writes a tab only
        /// when its model is non-null. For the centre, time and encoding tabs it edits and sends
        /// this same object, so fields the form does not show keep the device's values.
        /// </summary>
        GetWifiModel oGetWifiModel;
        GetCompany oGetCompany;
        GetCenterParam oGetCenterParam;
        DevDataTime oDevDataTime;
        VideoDecodeModel oVideoDecodeModel;

        public frmDevCofig()
        {
            // Language texts are applied before Load runs, so Load appends the device id and
            // address to the already translated title.
            InitializeComponent();
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            InitLanguage();
        }

        public void InitLanguage()
        {
            this.Text = LanguageParse.GetContentByKey("60014");
            this.btnGet.Text = LanguageParse.GetContentByKey("96022");
            this.btnSet.Text = LanguageParse.GetContentByKey("33008");
        }

        private void frmDevCofig_Load(object sender, EventArgs e)
        {
            // The spinner image is read from the images folder next to the executable.
            string iconPath = Application.StartupPath + "\\images\\loading.gif";
            picLoading.ImageLocation = iconPath;

            // These tags are what CureTabType reads. A page without a TabType tag yields none, and
            // GetConfig then sends nothing for it.
            this.tpageWifi.Tag = DevConfigEnum.TabType.wifi;
            this.tpageCompany.Tag = DevConfigEnum.TabType.companyName;
            this.tpageCenter.Tag = DevConfigEnum.TabType.center;
            this.tpageTime.Tag = DevConfigEnum.TabType.time;
            this.tpageDecode.Tag = DevConfigEnum.TabType.decode;

            // Items are EnumHelper items. The encoding reply selects the one whose EnumNumberValue
            // equals the device's VideoSize, and SetDecodeParam reads that number back.
            foreach (var item in EnumHelper.GetEnumContextItems(typeof(DevConfigEnum.ResolutionType)))
            {
                this.cbkVideoSize.Items.Add(item);
            }
            // Lists every system time zone and preselects the PC's own. SetTimeParam converts the
            // current UTC time into whichever zone is selected here.
            foreach (TimeZoneInfo oTimeZoneInfo in TimeZoneInfo.GetSystemTimeZones())
            {
                this.cbkTimeZone.Items.Add(oTimeZoneInfo);
                if (oTimeZoneInfo.Id == TimeZoneInfo.Local.Id)
                {
                    this.cbkTimeZone.SelectedItem = oTimeZoneInfo;
                }
            }
            // This can raise cbkStreamId_SelectedIndexChanged, which does nothing yet because
            // token is still 0.
            this.cbkStreamId.SelectedIndex = 0;
            // Sets the copy button for the tab shown at start; later tab changes update it in
            // tabConfig_SelectedIndexChanged.
            SetCopyVisible();

            // OnSdkWaperRespone is static. Removing before adding keeps a single subscription if
            // Load runs again, and FormClosing must remove it so a closed form gets no replies.
            DevApiWaper.OnSdkWaperRespone -= DevApiWaper_OnSdkWaperRespone;
            DevApiWaper.OnSdkWaperRespone += DevApiWaper_OnSdkWaperRespone;

            if (oDevInfo != null)
            {
                // The title becomes the translated title followed by "[DevId] IpAddress".
                this.Text = this.Text + " [" + oDevInfo.DevId + "] " + oDevInfo.IpAddress;
                // The token arrives later as a LOGIN response on this handle; the first tab is
                // read from there.
                picLoading.Visible = true;
                LoginHandle = DevApiWaper.Login(oDevInfo);
            }
        }

        /// <summary>
        /// Maps the selected tab page to its TabType through the Tag set in Load; it returns none
        /// when no page is selected or the tag is not a TabType.
        /// </summary>
        DevConfigEnum.TabType CureTabType
        {
            get
            {
                if (tabConfig.SelectedTab != null && tabConfig.SelectedTab.Tag is DevConfigEnum.TabType)
                {
                    return (DevConfigEnum.TabType)tabConfig.SelectedTab.Tag;
                }
                return DevConfigEnum.TabType.none;
            }
        }

        /// <summary>
        /// Only time and encoding can be copied to other devices (frmSelectSearchDevList copies no
        /// other tab).
        /// </summary>
        private void SetCopyVisible()
        {
            btnCopy.Visible = CureTabType == DevConfigEnum.TabType.time || CureTabType == DevConfigEnum.TabType.decode;
        }

        /// <summary>
        /// The event may be raised on another thread, so the handler re-enters itself on the UI
        /// thread through Invoke before touching controls. Invoke blocks the raising thread until
        /// the UI thread has handled the reply.
        /// </summary>
        private void DevApiWaper_OnSdkWaperRespone(SdkWaperRespone oSdkWaperRespone)
        {
            if (this.InvokeRequired)
            {
                DevApiWaper.SdkWaperResponeDelegate d = new DevApiWaper.SdkWaperResponeDelegate(DevApiWaper_OnSdkWaperRespone);
                this.Invoke(d, new object[] { oSdkWaperRespone });
                return;
            }
            // Replies for other logins (for example those of frmSelectSearchDevList) are not ours.
            if (oSdkWaperRespone.Handle != LoginHandle)
            {
                return;
            }
            // The spinner is hidden on any reply for this login, success or not. A code other than
            // 200 shows code and message and skips the command switch, so the cached model for
            // that tab is left as it was.
            picLoading.Visible = false;
            if (oSdkWaperRespone.code != 200)
            {
                lblMsg.Text = oSdkWaperRespone.code + " " + oSdkWaperRespone.message;
                return;
            }
            switch (oSdkWaperRespone.cmd)
            {
                case DevConfigEnum.CmdType.LOGIN:
                    LoginModel oLoginModel = oSdkWaperRespone.data as LoginModel;
                    // A missing model or a token of 0 or below leaves token unset, so no tab is
                    // read and every later read or write stays a no-op.
                    if (oLoginModel != null && oLoginModel.token > 0)
                    {
                        this.token = oLoginModel.token;
                        // Reads whichever tab is selected when the login reply arrives.
                        GetConfig();
                    }
                    break;
                case DevConfigEnum.CmdType.CW_GET_WIFI:
                    // The cache is replaced even when the cast yields null, which blocks writing
                    // this tab until a later read succeeds.
                    oGetWifiModel = oSdkWaperRespone.data as GetWifiModel;
                    if (oGetWifiModel != null)
                    {
                        chkWifiEnable.Checked = oGetWifiModel.WifiEnable == 1;
                        txtWifiSsid.Text = oGetWifiModel.WifiSsid;
                        txtWifiPassword.Text = oGetWifiModel.WifiPassword;
                        txtWifiIp.Text = oGetWifiModel.IPAddress;
                        txtWifiMac.Text = oGetWifiModel.MacAddress;
                    }
                    break;
                case DevConfigEnum.CmdType.CW_GET_UI:
                    oGetCompany = oSdkWaperRespone.data as GetCompany;
                    if (oGetCompany != null)
                    {
                        txtUnitId.Text = oGetCompany.UnitId;
                        txtUnitName.Text = oGetCompany.UnitName;
                        txtUserId.Text = oGetCompany.UserId;
                        txtUserName.Text = oGetCompany.UserName;
                        txtScreenPsk.Text = oGetCompany.ScreenPsk;
                    }
                    break;
                case DevConfigEnum.CmdType.CW_GET_PLATFORMPARAM:
                    oGetCenterParam = oSdkWaperRespone.data as GetCenterParam;
                    if (oGetCenterParam != null)
                    {
                        chkBabelstar.Checked = oGetCenterParam.Babelstar == 1;
                        txtCenterAddress.Text = oGetCenterParam.BabelstarAddress;
                        // NumericUpDown.Value throws outside Minimum..Maximum, so the device value
                        // is clamped first. A port above Maximum shows as Maximum, and SetConfig
                        // then writes that clamped value back.
                        numCenterPort.Value = Math.Max(numCenterPort.Minimum, Math.Min(numCenterPort.Maximum, oGetCenterParam.BabelstarPort));
                    }
                    break;
                case DevConfigEnum.CmdType.CW_GETTIME:
                    oDevDataTime = oSdkWaperRespone.data as DevDataTime;
                    if (oDevDataTime != null)
                    {
                        // The year travels as an offset from 1990 (see frmSelectSearchDevList).
                        txtDevTime.Text = string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", oDevDataTime.Year + 1990, oDevDataTime.Month, oDevDataTime.Day, oDevDataTime.Hours, oDevDataTime.Minute, oDevDataTime.Seconds);
                        numTimeZoneId.Value = Math.Max(numTimeZoneId.Minimum, Math.Min(numTimeZoneId.Maximum, oDevDataTime.TimeZoneId));
                        chkNtpEnable.Checked = oDevDataTime.NtpEnable == 1;
                        txtNtpAddress.Text = oDevDataTime.NtpAddress;
                    }
                    break;
                case DevConfigEnum.CmdType.CW_GETVIDEOENCODE:
                    oVideoDecodeModel = oSdkWaperRespone.data as VideoDecodeModel;
                    if (oVideoDecodeModel != null)
                    {
                        // If no item matches VideoSize, the previous selection stays, and
                        // SetDecodeParam writes that previous value.
                        foreach (var oItem in cbkVideoSize.Items)
                        {
                            var item = oItem as EnumHelper.EnumItem;
                            if (item != null && item.EnumNumberValue == oVideoDecodeModel.VideoSize)
                            {
                                cbkVideoSize.SelectedItem = oItem;
                                break;
                            }
                        }
                        // Frame rate, bitrate and GOP are clamped the same way, so out-of-range
                        // device values are changed on the next write.
                        numFramerate.Value = Math.Max(numFramerate.Minimum, Math.Min(numFramerate.Maximum, oVideoDecodeModel.VideoFramerate));
                        numBitrate.Value = Math.Max(numBitrate.Minimum, Math.Min(numBitrate.Maximum, oVideoDecodeModel.VideoCBRBitrate));
                        numGop.Value = Math.Max(numGop.Minimum, Math.Min(numGop.Maximum, oVideoDecodeModel.VideoGop));
                    }
                    break;
                case DevConfigEnum.CmdType.CW_SET_WIFI:
                case DevConfigEnum.CmdType.CW_SET_UI:
                case DevConfigEnum.CmdType.CW_SET_PLATFORMPARAM:
                case DevConfigEnum.CmdType.CW_SETTIME:
                case DevConfigEnum.CmdType.CW_SETVIDEOENCODE_EX:
                    // Every set command answers with the same message built from two language
                    // keys; the reply carries no per-tab detail.
                    lblMsg.Text = LanguageParse.GetContentByKey("33008") + " " + LanguageParse.GetContentByKey("64006");
                    break;
            }
        }

        /// <summary>
        /// Reads the settings of the selected tab from the device.
        /// </summary>
        private void GetConfig()
        {
            if (token <= 0)
            {
                return;
            }
            // Clears the message of the previous request before sending this one.
            lblMsg.Text = "";
            DevConfigEnum.CmdType cmdType = DevConfigEnum.CmdType.none;
            switch (CureTabType)
            {
                case DevConfigEnum.TabType.wifi:
                    cmdType = DevConfigEnum.CmdType.CW_GET_WIFI;
                    break;
                case DevConfigEnum.TabType.companyName:
                    cmdType = DevConfigEnum.CmdType.CW_GET_UI;
                    break;
                case DevConfigEnum.TabType.center:
                    cmdType = DevConfigEnum.CmdType.CW_GET_PLATFORMPARAM;
                    break;
                case DevConfigEnum.TabType.time:
                    cmdType = DevConfigEnum.CmdType.CW_GETTIME;
                    break;
                case DevConfigEnum.TabType.decode:
                    // The encoding read must carry StreamId, so it builds a GetCmdDecodeModel and
                    // sends it here, returning before the generic request below.
                    RequestModel<GetCmdDecodeModel> oDecodeRequest = new RequestModel<GetCmdDecodeModel>();
                    oDecodeRequest.data = new GetCmdDecodeModel();
                    oDecodeRequest.data.all = 1;
                    oDecodeRequest.data.cmd = (int)DevConfigEnum.CmdType.CW_GETVIDEOENCODE;
                    oDecodeRequest.data.token = token;
                    // The combo index is sent as the stream id, so the first entry asks for
                    // StreamId 0.
                    oDecodeRequest.data.StreamId = cbkStreamId.SelectedIndex;
                    picLoading.Visible = true;
                    DevApiWaper.GetConfigFromDev(oDecodeRequest, LoginHandle);
                    return;
            }
            // Reached for a tab with no TabType; no request is sent and the spinner stays hidden.
            if (cmdType == DevConfigEnum.CmdType.none)
            {
                return;
            }
            RequestModel<GetCmdModel> oRequestModel = new RequestModel<GetCmdModel>();
            oRequestModel.data = new GetCmdModel();
            oRequestModel.data.all = 1;
            oRequestModel.data.cmd = (int)cmdType;
            oRequestModel.data.token = token;
            picLoading.Visible = true;
            DevApiWaper.GetConfigFromDev(oRequestModel, LoginHandle);
        }

        /// <summary>
        /// Writes the selected tab's settings to the device. A tab that has not been read yet is
        /// not written, so values the form does not show are sent back as the device gave them.
        /// </summary>
        private void SetConfig()
        {
            if (token <= 0)
            {
                return;
            }
            string strSetParam = null;
            switch (CureTabType)
            {
                case DevConfigEnum.TabType.wifi:
                    if (oGetWifiModel != null)
                    {
                        RequestModel<SetWifi> oRequestModel = new RequestModel<SetWifi>();
                        oRequestModel.data = new SetWifi();
                        oRequestModel.data.all = 1;
                        oRequestModel.data.cmd = (int)DevConfigEnum.CmdType.CW_SET_WIFI;
                        oRequestModel.data.token = token;
                        // WifiMode is not on the form, so the value read from the device is sent
                        // back. The IP and MAC fields are only displayed and are not written.
                        oRequestModel.data.WifiMode = oGetWifiModel.WifiMode;
                        oRequestModel.data.Enable = chkWifiEnable.Checked ? 1 : 0;
                        oRequestModel.data.WifiSsid = txtWifiSsid.Text;
                        oRequestModel.data.WifiPassword = txtWifiPassword.Text;
                        strSetParam = JsonHelper.ObjectToJson(oRequestModel);
                    }
                    break;
                case DevConfigEnum.TabType.companyName:
                    if (oGetCompany != null)
                    {
                        // SetCompany has GetCompany's field names, so the read values go back
                        // unchanged apart from those edited here.
                        RequestModel<SetCompany> oRequestModel = new RequestModel<SetCompany>();
                        // The JSON round trip produces a separate object, so oGetCompany keeps the
                        // values as read while the copy is edited and sent.
                        oRequestModel.data = JsonHelper.JsonToObject<SetCompany>(JsonHelper.ObjectToJson(oGetCompany));
                        oRequestModel.data.cmd = (int)DevConfigEnum.CmdType.CW_SET_UI;
                        oRequestModel.data.token = token;
                        oRequestModel.data.UnitId = txtUnitId.Text;
                        oRequestModel.data.UnitName = txtUnitName.Text;
                        oRequestModel.data.UserId = txtUserId.Text;
                        oRequestModel.data.UserName = txtUserName.Text;
                        oRequestModel.data.ScreenPsk = txtScreenPsk.Text;
                        strSetParam = JsonHelper.ObjectToJson(oRequestModel);
                    }
                    break;
                case DevConfigEnum.TabType.center:
                    if (oGetCenterParam != null)
                    {
                        RequestModel<GetCenterParam> oRequestModel = new RequestModel<GetCenterParam>();
                        // Unlike the company tab, the cached model itself is edited. After a
                        // write, oGetCenterParam holds the sent values, including cmd and token.
                        oRequestModel.data = oGetCenterParam;
                        oRequestModel.data.cmd = (int)DevConfigEnum.CmdType.CW_SET_PLATFORMPARAM;
                        oRequestModel.data.token = token;
                        oRequestModel.data.Babelstar = chkBabelstar.Checked ? 1 : 0;
                        oRequestModel.data.BabelstarAddress = txtCenterAddress.Text;
                        oRequestModel.data.BabelstarPort = (int)numCenterPort.Value;
                        strSetParam = JsonHelper.ObjectToJson(oRequestModel);
                    }
                    break;
                case DevConfigEnum.TabType.time:
                    if (oDevDataTime != null)
                    {
                        // The clock fields take the PC's current time in the selected zone, not
                        // the text shown in txtDevTime.
                        SetTimeParam();
                        RequestModel<DevDataTime> oRequestModel = new RequestModel<DevDataTime>();
                        oRequestModel.data = oDevDataTime;
                        oRequestModel.data.cmd = (int)DevConfigEnum.CmdType.CW_SETTIME;
                        oRequestModel.data.all = 1;
                        oRequestModel.data.token = token;
                        strSetParam = JsonHelper.ObjectToJson(oRequestModel);
                    }
                    break;
                case DevConfigEnum.TabType.decode:
                    if (oVideoDecodeModel != null)
                    {
                        // Copies the controls into the cached model before it is serialised.
                        SetDecodeParam();
                        RequestModel<VideoDecodeModel> oRequestModel = new RequestModel<VideoDecodeModel>();
                        oRequestModel.data = oVideoDecodeModel;
                        oRequestModel.data.cmd = (int)DevConfigEnum.CmdType.CW_SETVIDEOENCODE_EX;
                        oRequestModel.data.token = token;
                        strSetParam = JsonHelper.ObjectToJson(oRequestModel);
                    }
                    break;
            }
            // A null string means the selected tab has not been read yet or has no TabType, so the
            // user gets a message and nothing is sent.
            if (strSetParam == null)
            {
                MessageBox.Show(LanguageParse.GetContentByKey("10124"));
                return;
            }
            lblMsg.Text = "";
            picLoading.Visible = true;
            // The reply arrives through DevApiWaper_OnSdkWaperRespone, which hides the spinner and
            // shows either the set message or the error code.
            DevApiWaper.SetConfig2Dev(strSetParam, LoginHandle);
        }

        /// <summary>
        /// Puts the time tab into oDevDataTime: the PC clock shown in the selected time zone, as
        /// frmSelectSearchDevList does when it copies the time.
        /// </summary>
        private void SetTimeParam()
        {
            // Falls back to the PC zone when nothing is selected. For example, UTC 10:00 with a
            // zone at UTC+8 gives Hours 18.
            TimeZoneInfo oTimeZoneInfo = cbkTimeZone.SelectedItem as TimeZoneInfo ?? TimeZoneInfo.Local;
            DateTime cureDateTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, oTimeZoneInfo);
            oDevDataTime.Year = cureDateTime.Year - 1990;
            oDevDataTime.Month = cureDateTime.Month;
            oDevDataTime.Day = cureDateTime.Day;
            oDevDataTime.Hours = cureDateTime.Hour;
            oDevDataTime.Minute = cureDateTime.Minute;
            oDevDataTime.Seconds = cureDateTime.Second;
            // TimeZoneId comes from the numeric box and is independent of the zone chosen in
            // cbkTimeZone.
            oDevDataTime.TimeZoneId = (int)numTimeZoneId.Value;
            oDevDataTime.NtpEnable = chkNtpEnable.Checked ? 1 : 0;
            oDevDataTime.NtpAddress = txtNtpAddress.Text;
        }

        private void SetDecodeParam()
        {
            // With no selection, VideoSize keeps the value read from the device.
            var oItem = cbkVideoSize.SelectedItem as EnumHelper.EnumItem;
            if (oItem != null)
            {
                oVideoDecodeModel.VideoSize = oItem.EnumNumberValue;
            }
            // Changing the stream combo on this tab triggers a fresh read, so these fields
            // normally belong to the selected stream.
            oVideoDecodeModel.StreamId = cbkStreamId.SelectedIndex;
            oVideoDecodeModel.VideoFramerate = (int)numFramerate.Value;
            oVideoDecodeModel.VideoCBRBitrate = (int)numBitrate.Value;
            oVideoDecodeModel.VideoGop = (int)numGop.Value;
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            GetConfig();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfig();
        }

        /// <summary>
        /// Copies the time or encoding settings shown here to devices picked from the search list.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The selected tab decides what the dialog copies; the button is shown only on the
            // time and encoding tabs.
            frmSelectSearchDevList ofrmSelect = new frmSelectSearchDevList(CureTabType);
            ofrmSelect.cureDevInfo = oDevInfo;
            ofrmSelect.DevInfoList = DevInfoList;
            if (CureTabType == DevConfigEnum.TabType.time)
            {
                if (oDevDataTime != null)
                {
                    // Refreshes the cached model from the controls so the dialog copies what is
                    // shown. If the tab was never read, null is passed on.
                    SetTimeParam();
                }
                ofrmSelect.oDevDataTime = oDevDataTime;
                // This is null when no zone is selected.
                ofrmSelect.oCureSelectTimeZoneInfo = cbkTimeZone.SelectedItem as TimeZoneInfo;
            }
            else if (CureTabType == DevConfigEnum.TabType.decode)
            {
                if (oVideoDecodeModel != null)
                {
                    SetDecodeParam();
                }
                ofrmSelect.oCueVideoDecodeModel = oVideoDecodeModel;
            }
            // Modal, so this form waits until the copy dialog closes.
            ofrmSelect.ShowDialog();
        }

        private void tabConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCopyVisible();
            // Every tab switch re-reads from the device, which replaces anything typed on the
            // entered tab before.
            GetConfig();
        }

        private void cbkStreamId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the encoding read depends on the stream, so other tabs ignore the change.
            if (CureTabType == DevConfigEnum.TabType.decode)
            {
                GetConfig();
            }
        }

        private void frmDevCofig_FormClosing(object sender, FormClosingEventArgs e)
        {
            DevApiWaper.OnSdkWaperRespone -= DevApiWaper_OnSdkWaperRespone;
        }
    }
}
