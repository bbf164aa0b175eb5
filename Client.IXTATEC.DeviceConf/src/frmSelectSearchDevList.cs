/*
 * Lists devices found by a network search and copies one configuration, either time or video
 * decode depending on the tab type given to the constructor, to every row the user selects. A
 * search clears the grid and calls DevApiWaper.SearchDevList; each found device arrives through
 * OnSearchDevInfoCallback and is added unless it is already shown or is the current device. OK
 * logs in to each selected device and queues its handle in UpdateModelList. When a LOGIN response
 * with a positive token comes back on that handle, CopyParam2OtherDev sends the settings and the
 * queued entry is dropped. Load subscribes the SDK event handlers and FormClosing unsubscribes
 * them.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.IXTATEC.DeviceConf.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;

namespace Client.IXTATEC.DeviceConf
{
    /// <summary>
    /// 选择搜索到的设备列表
    /// </summary>
    public partial class frmSelectSearchDevList  : MaterialForm
    {
        private readonly MaterialSkinManager materialSkinManager;
        /// <summary>
        /// Start time of the latest search, read by timer1_Tick to end the loading indicator after
        /// ten seconds.
        /// </summary>
        DateTime cureDateTime = DateTime.Now;
        /// <summary>
        /// Chooses which settings CopyParam2OtherDev sends: time or decode.
        /// </summary>
        DevConfigEnum.TabType bTabType;
        /// <summary>
        /// Time settings to copy; if still null at send time, defaults are created with NTP
        /// enabled.
        /// </summary>
        public DevDataTime oDevDataTime;
        /// <summary>
        /// The device being configured; isInDevList keeps it out of the grid so it is never its own
        /// copy target.
        /// </summary>
        public DevInfo cureDevInfo;
        public TimeZoneInfo oCureSelectTimeZoneInfo;

        /// <summary>
        /// Decode settings to copy; when null, the decode tab sends nothing.
        /// </summary>
        public VideoDecodeModel oCueVideoDecodeModel;

        /// <summary>
        /// Rows shown on load; a new search empties it.
        /// </summary>
        public List<DevInfo> DevInfoList = new List<DevInfo>();
        /// <summary>
        /// Overwritten by each login in btnOK_Click, so after a multi-select it holds only the last
        /// handle.
        /// </summary>
        public int LoginHandle = 0;
        public Int64 token = 0;

        /// <summary>
        /// One entry per login still waiting for its LOGIN response, matched by handle.
        /// </summary>
        List<UpdateModel> UpdateModelList = new List<UpdateModel>();
        public frmSelectSearchDevList(DevConfigEnum.TabType _bTabType)
        {
            InitializeComponent();
            // Registers the form with the shared MaterialSkin manager so it gets the common theme.
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            // Runs after InitializeComponent because it overwrites the designer's header and
            // button texts.
            InitLanguage();
            this.bTabType = _bTabType;
        }

        public void InitLanguage()
        {
            this.colDevId.HeaderText = LanguageParse.GetContentByKey("61004");
            this.ColDevIP.HeaderText = LanguageParse.GetContentByKey("39796");
            this.ColMacAddr.HeaderText = LanguageParse.GetContentByKey("39812");
            this.colVarsion.HeaderText = LanguageParse.GetContentByKey("39819");

            this.Text = LanguageParse.GetContentByKey("16109") + LanguageParse.GetContentByKey("1002");

            this.cbkSelecAll.Text = LanguageParse.GetContentByKey("1003");
            this.btnSearch.Text = LanguageParse.GetContentByKey("10019");
            this.btnOK.Text = LanguageParse.GetContentByKey("33008");
        }
        private void frmSelectDevList_Load(object sender, EventArgs e)
        {
            //图片 路径
            string iconPath = Application.StartupPath + "\\images\\loading.gif";

            picSearchLoad.ImageLocation = iconPath;

            picSearchLoad.Visible = false;

            // This handler is subscribed without a prior removal, unlike the response handler
            // below.
            DevApiWaper.OnSearchDevInfoCallback += DevApiWaper_OnSearchDevInfoCallback;
            // Removing before adding keeps the response handler from being attached twice if Load
            // runs again.
            DevApiWaper.OnSdkWaperRespone -= DevApiWaper_OnSdkWaperRespone;
            DevApiWaper.OnSdkWaperRespone += DevApiWaper_OnSdkWaperRespone;

            // Pre-filled devices go through AddRows, so the same duplicate and current-device
            // filtering applies.
            if (DevInfoList != null)
            {
                foreach (DevInfo oDevInfo in DevInfoList)
                {
                    AddRows(oDevInfo);
                }
            }

          
        }

        /// <summary>
        /// 搜索设备
        /// </summary>
        private void SearchDev()
        {
            picSearchLoad.Visible = true;

            // Both the grid and the list are cleared so results from an earlier search are not
            // mixed in.
            dvDevList.Rows.Clear();
            DevInfoList.Clear();
           

            DevApiWaper.SearchDevList();

        }
        /// <summary>
        /// Raised by the SDK wrapper once per found device; AddRows handles marshalling to the UI
        /// thread.
        /// </summary>
        private void DevApiWaper_OnSearchDevInfoCallback(DevInfo oDevInfo)
        {
            AddRows(oDevInfo);
        }

        class UpdateModel
        {
            public int LoginHandle { get; set; }
            public Int64 token { get; set; }

            public DevInfo oDevInfo { get; set; }
        }

        private void DevApiWaper_OnSdkWaperRespone(SdkWaperRespone oSdkWaperRespone)
        {
            // SDK responses may arrive on another thread, so the call is re-sent to the UI thread
            // with a blocking Invoke.
            if (this.InvokeRequired)
            {
                DevApiWaper.SdkWaperResponeDelegate d = new DevApiWaper.SdkWaperResponeDelegate(DevApiWaper_OnSdkWaperRespone);
                this.Invoke(d, new object[] { oSdkWaperRespone });
            }
            else
            {
                switch (oSdkWaperRespone.cmd)
                {
                    case DevConfigEnum.CmdType.LOGIN:

                        LoginModel oLoginModel = oSdkWaperRespone.data as LoginModel;
                        // Settings are sent only when login yields a positive token; on failure
                        // the entry is still removed below.
                        if (oLoginModel != null && oLoginModel.token > 0)
                        {
                            this.token = oLoginModel.token;
                            CopyParam2OtherDev(this.token, oSdkWaperRespone.Handle);

                        }

                        // Only the first entry with this handle is removed, so each LOGIN response
                        // accounts for one pending login.
                        IEnumerable<UpdateModel> oItems = UpdateModelList.Where(m => m.LoginHandle == oSdkWaperRespone.Handle);
                        if (oItems != null && oItems.Count() > 0)
                        {
                            foreach (UpdateModel item in oItems)
                            {
                                UpdateModelList.Remove(item);
                                break;
                            }
                        }
                        //操作完成 隐藏加载图标
                        if (UpdateModelList != null && UpdateModelList.Count <= 0)
                        {
                            picSearchLoad.Visible = false;
                        }
                        

                        break;
                    case DevConfigEnum.CmdType.CW_SETTIME:
                    case DevConfigEnum.CmdType.CW_SETVIDEOENCODE_EX:
                    case DevConfigEnum.CmdType.CW_SET_PLATFORMPARAM:
                    case DevConfigEnum.CmdType.CW_SET_UI:
                        // Only code 200 is reported; other codes leave the message label
                        // unchanged.
                        if (oSdkWaperRespone.code == 200)
                        {
                            string lblMsgText = LanguageParse.GetContentByKey("33008") +" "+ LanguageParse.GetContentByKey("64006");
                            IEnumerable<UpdateModel> oItems_Success = UpdateModelList.Where(m => m.LoginHandle == oSdkWaperRespone.Handle);
                            // The device ID is prefixed when a queued entry still has this handle;
                            // since LOGIN removes entries, this usually finds none.
                            if (oItems_Success != null && oItems_Success.Count() > 0)
                            {
                                lblMsgText ="[" + oItems_Success.First().oDevInfo.DevId + "]" + lblMsgText;
                            }

                            this.lblMsg.Text = lblMsgText;

                        }
                        
                        break;
                }
            }
        }


        //编写一个委托
        private delegate void AddRowsDelegate(DevInfo oDevInfo);
        private void AddRows(DevInfo oDevInfo)
        {
            // Called from the SDK callback thread as well as from Load, so it re-invokes itself on
            // the UI thread.
            if (this.InvokeRequired)
            {
                AddRowsDelegate d = new AddRowsDelegate(AddRows);
                this.Invoke(d, new object[] { oDevInfo });
            }
            else
            {
                // The first result counts as the end of the wait, hiding the indicator and
                // stopping the timeout timer.
                picSearchLoad.Visible = false;
                timer1.Stop();
                if (!isInDevList(oDevInfo.DevId))
                {
                    dvDevList.Rows.Add();
                    // The new row is the last one because user-added rows are disabled on this
                    // grid.
                    int index = dvDevList.Rows.Count - 1;
                    // The DevInfo is kept on the row's Tag; OK and the duplicate check read it
                    // back from there.
                    dvDevList.Rows[index].Tag = oDevInfo;
                    dvDevList["colDevId", index].Value = oDevInfo.DevId;
                    dvDevList["ColDevIP", index].Value = oDevInfo.IpAddress;
                    dvDevList["ColMacAddr", index].Value = oDevInfo.MacAddress;
                    dvDevList["colVarsion", index].Value = oDevInfo.VarSoftware;
                }
            }
        }
        /// <summary>
        /// Returns true when DevId matches the current device or any row's Tag, so each device ID
        /// appears once.
        /// </summary>
        private bool isInDevList(string DevId)
        {
            bool result = false;
            if (this.cureDevInfo != null && DevId == this.cureDevInfo.DevId)
            {
                return true;
            }

            foreach (DataGridViewRow row in dvDevList.Rows)
            {
                DevInfo oDevInfo = row.Tag as DevInfo;
                if (oDevInfo != null && oDevInfo.DevId == DevId)//是否有相同的设备ID
                {
                    result = true;
                    break;
                }
            }

            return result;
        }


        /// <summary>
        /// Each login is only started here; the settings are sent later, from the LOGIN response
        /// with the same handle.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.picSearchLoad.Visible = true;
            if (dvDevList.SelectedRows != null && dvDevList.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dvDevList.SelectedRows)
                {
                    DevInfo oDevInfo = row.Tag as DevInfo;

                    if (oDevInfo != null)
                    {
                        // The returned handle is the key that ties the asynchronous LOGIN response
                        // back to this device.
                        LoginHandle = DevApiWaper.Login(oDevInfo);


                      

                        UpdateModel oModel = new UpdateModel();

                        oModel.LoginHandle = LoginHandle;
                        oModel.oDevInfo = oDevInfo;

                        UpdateModelList.Add(oModel);

                    }

                }


            }
            else
            {
                MessageBox.Show(LanguageParse.GetContentByKey("25034"));
            }
        }

        /// <summary>
        /// Builds a JSON request from the settings chosen by bTabType and sends it over the
        /// logged-in handle.
        /// </summary>
        private void CopyParam2OtherDev(Int64 loginToken, int loginHandel)
        {
            switch (bTabType)
            {
                case DevConfigEnum.TabType.time:
                    #region 设置时间
                    // Default time settings when the caller supplied none.
                    if (oDevDataTime == null)
                    {
                        oDevDataTime = new DevDataTime();
                        oDevDataTime.NtpEnable = 1;
                        oDevDataTime.TimeZoneId = 15;
                    }

                    RequestModel<DevDataTime> oRequestModel = new RequestModel<DevDataTime>();
                    // Command code and token are rewritten on the shared object before each
                    // device's send.
                    oDevDataTime.cmd = 781;
                    oDevDataTime.all = 1;

                    oDevDataTime.token = loginToken;


                    // The local clock is first taken to UTC so it can be re-expressed in the
                    // selected zone.
                    DateTime oCure = TimeZoneInfo.ConvertTimeToUtc(DateTime.Now, TimeZoneInfo.Local);//当前时间

                    if (oCureSelectTimeZoneInfo == null)
                    {
                        // With no zone chosen, the PC's own zone is used, so the device gets local
                        // time.
                        oCureSelectTimeZoneInfo = TimeZoneInfo.Local;
                    }
                    // This local cureDateTime is separate from the search-start field. Example:
                    // 12:00 at UTC+8 with a UTC zone selected gives 04:00.
                    DateTime cureDateTime = TimeZoneInfo.ConvertTimeFromUtc(oCure, TimeZoneInfo.FindSystemTimeZoneById(oCureSelectTimeZoneInfo.Id));

                    // The year is sent as an offset from 1990, e.g. 2025 becomes 35.
                    oDevDataTime.Year = cureDateTime.Year - 1990;
                    oDevDataTime.Month = cureDateTime.Month;
                    oDevDataTime.Day = cureDateTime.Day;
                    oDevDataTime.Hours = cureDateTime.Hour;
                    oDevDataTime.Minute = cureDateTime.Minute;
                    oDevDataTime.Seconds = cureDateTime.Second;


                    oRequestModel.data = oDevDataTime;
                    oRequestModel.data.token = loginToken;

                    DevApiWaper.SetConfig2Dev(JsonHelper.ObjectToJson(oRequestModel), loginHandel);
                    #endregion
                    break;

                case DevConfigEnum.TabType.decode:
                    if (oCueVideoDecodeModel != null)
                    {
                        #region 解码
                        RequestModel<VideoDecodeModel> oHistoryRequestModel = new RequestModel<VideoDecodeModel>();
                        oHistoryRequestModel.data = oCueVideoDecodeModel;

                        // The token is replaced for each device, so every device gets its own
                        // login token.
                        oHistoryRequestModel.data.cmd = 264;
                        oHistoryRequestModel.data.token=loginToken;

                        DevApiWaper.SetConfig2Dev(JsonHelper.ObjectToJson(oHistoryRequestModel), loginHandel);


                        #endregion
                    }
                    break;


            }
        }

       

        private void btnSearch_Click(object sender, EventArgs e)
        {

            // The timer ticks every second and stops the search wait after ten seconds.
            timer1.Start();//开启定时器
            cureDateTime = DateTime.Now;//记录开始时间
            SearchDev();
        }

        private void cbkSelecAll_CheckedChanged(object sender, EventArgs e)
        {
            // With full-row selection, SelectAll selects every row, which btnOK_Click then uses as
            // targets.
            if (cbkSelecAll.Checked)
                dvDevList.SelectAll();
            else
            {
                // Each row is deselected one by one; unchecking clears any manual selection too.
                foreach (DataGridViewRow row in dvDevList.Rows)
                {
                    row.Selected = false;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: a search started at 12:00:00 ends on the 12:00:11 tick if no device
            // answered.
            if ((DateTime.Now - cureDateTime).TotalSeconds > 10)
            {
                picSearchLoad.Visible = false;
                timer1.Stop();
            }
        }

        private void frmSelectSearchDevList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both handlers are removed so the static wrapper events no longer call into the
            // closed form.
            DevApiWaper.OnSearchDevInfoCallback -= DevApiWaper_OnSearchDevInfoCallback;
            DevApiWaper.OnSdkWaperRespone -= DevApiWaper_OnSdkWaperRespone;//取消事件绑定
        }
    }
}
