/*
 * Runs a record-playback page: a search sends a recordSearch request from a background task, and
 * the record rows and GPS progress come back later as network events that
 * INetClient_OnEventCBCallBack handles, posting every control change through the nested UISync
 * class. Playing a grid row builds a DeviceInfoModel with a new session id and starts the player
 * into picVideo. The pause, speed, seek, sound, snapshot and local-record controls all act on that
 * session, and a non-null ocureDeviceInfoModel is the shared sign that one is live. Downloads and
 * uploads attach their model to the first cell's Tag of a grid row so later status events can find
 * that row, and uploads are also keyed by device path in UploadFileList. Ending a session needs
 * send2StopPlay before Stop, because Stop clears the player handle that the stop request uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using static Client.Comm.LocalConfig;
using Client.Comm.Model;
using static Client.Comm.Utils;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.StreamPalyer;
using Client.GIS;
using Client.DataPool;
using Client.FileManage.fullScreen;
using Client.FileManage.Gb28181Down;
using System.Threading.Tasks;
using WinForm.UI.Controls;
using WinForm.UI.Forms;
using GPSModel = Client.Comm.Model.GPSModel;
using RecordPlayBack = Client.Comm.Model.RecordPlayBack;

namespace Client.FileManage
{
    /// <summary>
    /// Record playback page. Search results fill the grid, one file at a time plays in picVideo,
    /// and the GPS track shows in pnlGis. The listed files can also be downloaded or uploaded. Most
    /// server results arrive through INetClient_OnEventCBCallBack.
    /// </summary>
    public class UC_DevPlayBack : UserControl
    {
        #region 变量

        /// <summary>
        /// 下载状态委托
        /// </summary>
        public delegate void DownLoadStatusDelegate(DownLoadFile oDownLoadFile, DownLoadFile.DownloadStatus mDownloadStatus);

        /// <summary>
        /// 下载状态事件
        /// </summary>
        public event DownLoadStatusDelegate OnDownLoadStatus;

        /// <summary>
        /// 播放句柄
        /// </summary>
        public IntPtr VideoPlayerId = IntPtr.Zero;

        /// <summary>
        /// Icons are loaded from images\ico under the application start folder. picSoud and
        /// picPlaybackRecord compare ImageLocation against these exact strings to tell their state,
        /// so a changed path must stay in step with those comparisons.
        /// </summary>
        private string strOpenSoudPath = Application.StartupPath + "\\images\\ico\\record_sound.png";
        private string strCloseSoudPath = Application.StartupPath + "\\images\\ico\\record_stop_sound.png";
        private string strPlayPath = Application.StartupPath + "\\images\\ico\\record_play.png";
        private string strpausePath = Application.StartupPath + "\\images\\ico\\record_pause.png";
        private string strstopPath = Application.StartupPath + "\\images\\ico\\record_stop.png";
        private string recordCapturePath = Application.StartupPath + "\\images\\ico\\recordCapture.png";
        private string playbackRecord = Application.StartupPath + "\\images\\ico\\playbackRecord.png";
        private string playbackRecording = Application.StartupPath + "\\images\\ico\\playbackRecording.png";
        private string fastPlay = Application.StartupPath + "\\images\\ico\\fastPlay.png";
        private string slowPaly = Application.StartupPath + "\\images\\ico\\slowPaly.png";
        private string strFluentPath = Application.StartupPath + "\\images\\ico\\fluent.png";
        private string strRealtimePath = Application.StartupPath + "\\images\\ico\\realtime.png";


        /// <summary>
        /// 是否正在播放
        /// </summary>
        private bool isPlaying = false;

        /// <summary>
        /// Set to true by the original-size menu item and to false by the fill item.
        /// pnlShowVideo_Resize passes its negation to SetDisplaySize, so a resize keeps whichever
        /// mode was chosen last.
        /// </summary>
        public bool isRealVideoSize = false;


        /// <summary>
        /// GIS播放器
        /// </summary>
        private UC_GisPlayer ucGisPlayer = null;

        /// <summary>
        /// 当前点击的设备
        /// </summary>
        private DeviceInfoModel ocureDeviceInfoModel = null;

        /// <summary>
        /// 当前点击的
        /// </summary>
        private DevRecordFileModel ocureDevRecordFileModel = null;

        /// <summary>
        /// 总时间（秒）
        /// </summary>
        private double TotalTime = 0;

        /// <summary>
        /// 总毫秒数
        /// </summary>
        private double TotalPlayMillisecond = 0;

        /// <summary>
        /// 播放倍速
        /// </summary>
        private double playSpeed = 1;

        /// <summary>
        /// 拖动进度的时间
        /// </summary>
        private double DragPlayTime = 0;

        /// <summary>
        /// 当前播放时间
        /// </summary>
        private double CurePlayTime = 0;

        //本地录像文件路径
        private string recordFilePath = "";

        /// <summary>
        /// A negative value means there is no timestamp base yet for the progress display; see the
        /// GPS callback.
        /// </summary>
        private double FirstTime = -100;

        /// <summary>
        /// Non-Zero while a local recording started from this control is running.
        /// </summary>
        private IntPtr LocalRecordHadle = IntPtr.Zero;


        private bool bCurFullScreen = false;

        public bool IsWinFullScreen = false;

        /// <summary>
        /// Created once in the constructor. DoFullScreen uses it to enter or leave full screen with
        /// this control.
        /// </summary>
        private FullScreen _fullScreenObj;

        /// <summary>
        /// Holds the model of the most recent search that DoSearchDevice accepted.
        /// </summary>
        private SearchDeviceModel oCureSearchDeviceModel = null;


        #endregion

        #region 构造方法


        /// <summary>
        /// Guards UploadFileList, which the upload tasks and the event handler both touch.
        /// </summary>
        private Object UploadFileList_lock = new Object();
        /// <summary>
        /// Maps a device-side file path to its grid row. It is filled when the server accepts an
        /// upload and emptied when the server accepts a stop or a new search begins.
        /// </summary>
        private Dictionary<string, DataGridViewRow> UploadFileList = new Dictionary<string, DataGridViewRow>();

        /// <summary>
        /// Builds the designer controls, colours the GIS panel and both splitters from the
        /// configured banner colour, docks a new GIS player into pnlGis and hides the loading view.
        /// The network event handler is attached later, in the Load handler, not here.
        /// </summary>
        public UC_DevPlayBack()
        {
            InitializeComponent();
            // FromHtml reads the configured colour text, for example "#1A284B", into a Color whose
            // R, G and B feed the darker shade below.
            var tmpColor = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            pnlGis.BackColor = tmpColor;

            var num = 2;
            // Builds a slightly darker shade for the splitter gradient. Each channel drops by 2
            // and is clamped at 0, so (30, 40, 75) becomes (28, 38, 73) and a channel of 1 becomes
            // 0.
            var tmpColor2 = System.Drawing.Color.FromArgb(tmpColor.R > num ? (tmpColor.R - num) : 0, tmpColor.G > num ? (tmpColor.G - num) : 0, tmpColor.B > num ? (tmpColor.B - num) : 0);

            this.expanSpliteButtom.BackColor = tmpColor;
            this.expanSpliteButtom.BackColor2 = tmpColor2;
            this.expanSplit.BackColor = tmpColor;
            this.expanSplit.BackColor2 = tmpColor2;

            // Sync is static, so every instance of this control posts its UI work through the
            // control that called Init last.
            UISync.Init(this);
            // The GIS player fills pnlGis. DoSearchGps later hands it the track, and
            // DoSearchDevice clears its track at the start of every accepted search.
            ucGisPlayer = new UC_GisPlayer();
            this.pnlGis.Controls.Add(ucGisPlayer);
            ucGisPlayer.Dock = DockStyle.Fill;
            // The loading view's Visible flag doubles as the busy flag in DoSearchDevice, so it
            // has to start hidden or the first search would be refused with 403.
            this.loadingView1.Stop();
            this.loadingView1.Visible = false;

            _fullScreenObj = new FullScreen();

            InitLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions on the grid columns and on both context menus
        /// with texts looked up by key. It only assigns texts, so calling it again refreshes them
        /// after a language change.
        /// </summary>
        public void InitLanguage()
        {
            this.colDevName.HeaderText = LanguageParse.GetContentByKey("39907");
            this.colChannelId.HeaderText = LanguageParse.GetContentByKey("84254");
            this.colFileName.HeaderText = LanguageParse.GetContentByKey("39772");
            this.colFileSize.HeaderText = LanguageParse.GetContentByKey("96072");
            this.colStartTime.HeaderText = LanguageParse.GetContentByKey("39613");
            this.colEndTime.HeaderText = LanguageParse.GetContentByKey("39614");
            this.colFileId.HeaderText = LanguageParse.GetContentByKey("40044") + "ID";
            this.colFilePath.HeaderText = LanguageParse.GetContentByKey("27098");

            this.tsmiPlay.Text = LanguageParse.GetContentByKey("27101");
            this.tsmiDownload.Text = LanguageParse.GetContentByKey("39775");
            this.tsmiStopDownLoad.Text = LanguageParse.GetContentByKey("27039");

            this.tsmiSetScreen.Text = LanguageParse.GetContentByKey("39005");
            this.MenuItemFill.Text = LanguageParse.GetContentByKey("39089");
            this.tsmiSorceSize1.Text = LanguageParse.GetContentByKey("39088");
            this.ToolStripMenuItemClose.Text = LanguageParse.GetContentByKey("39713");
            this.tsmiFallScreen.Text = LanguageParse.GetContentByKey("69302");

            this.tsmiStartFileUpload.Text = LanguageParse.GetContentByKey("40109");
            this.tsmiStopUpload.Text = LanguageParse.GetContentByKey("40409");

            this.tsmiStartFileUpload.Text = LanguageParse.GetContentByKey("40109");
            this.tsmiStopUpload.Text = LanguageParse.GetContentByKey("40409");

            this.tsmitemRealTime.Text = LanguageParse.GetContentByKey("39501");
            this.tsmitemFluent.Text = LanguageParse.GetContentByKey("39502");
        }

        private void UC_DevPlayBack_Load(object sender, EventArgs e)
        {
            // The sound icon starts on the closed image, which picSoud_Click reads as audio
            // paused, so the first click on it sends resumeMediaConsumer.
            this.picSoud.ImageLocation = strCloseSoudPath;
            this.picPlay.ImageLocation = strPlayPath;
            this.picStop.ImageLocation = strstopPath;
            this.picRecordCapture.ImageLocation = recordCapturePath;
            this.picFastPlay.ImageLocation = fastPlay;
            this.picSlowPlay.ImageLocation = slowPaly;
            this.picPlaybackRecord.ImageLocation = playbackRecord;
            // picFluent shows the fluent icon until setUiRealTime swaps it for the mode actually
            // chosen.
            this.picFluent.ImageLocation = strFluentPath;

            // With no network client the handler is not attached, and no result rows, progress or
            // upload events reach this page.
            if (DataAccess.INetClient != null)
            {
                // Search results, GPS progress, play control and upload events all reach this
                // control through this one handler.
                DataAccess.INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            }

            // The playback controls stay disabled until a file is played; tsmiPlay_Click enables
            // them.
            this.picStop.Enabled = false;
            this.picSoud.Enabled = false;
            this.picPlay.Enabled = false;
            this.sliderbarPosition.Enabled = false;
            this.picFastPlay.Enabled = false;
            this.picSlowPlay.Enabled = false;
            picPlaybackRecord.Enabled = false;
            // Blanking lblRate hides the designer's "0  kb/s" placeholder until the first GPS
            // callback writes a real rate.
            lblRate.Text = "";
        }


        #endregion

        #region 方法


        /// <summary>
        /// Remember the last non-zero size passed to SetDisplayModel.
        /// </summary>
        int videoWidth = 0;
        int videoHeight = 0;



        /// <summary>
        /// 搜索方法
        /// </summary>
        /// <param name="oSearchDeviceModel"></param>
        /// <returns></returns>
        public int DoSearchDevice(SearchDeviceModel oSearchDeviceModel)
        {
            // A search already running, shown by the visible loading view, is refused with 403. A
            // return of 200 means the search was started, not that it succeeded, because the work
            // continues on a task.
            if (loadingView1.Visible == true)
            {
                return 403;
            }

            // From here until the task below finishes, the visible loading view marks a search in
            // progress. The task hides it again when the send fails, when no reply arrives, when
            // the reply has no data, and after a reply with data has started the GPS query.
            loadingView1.Start();
            loadingView1.Visible = true;
            // Old rows are removed before the new search, so the duplicate check in the
            // PLAY_SEARCH_LIST branch compares only against rows of this search.
            dgvSearchList.Rows.Clear();
            if (ucGisPlayer != null)
            {
                ucGisPlayer.ClearMapTrack();
            }

            oCureSearchDeviceModel = oSearchDeviceModel;

            // The rows were cleared above, so upload rows registered by an earlier search are
            // dropped with them.
            UploadFileList.Clear();

            // Devices of type DEV_VIRDEV_INNER_DATABASE offer download. All other devices offer
            // upload instead.
            if (oSearchDeviceModel.devType == DeviceType.DEV_VIRDEV_INNER_DATABASE)
            {
                tsmiDownload.Visible = true;
                tsmiStopDownLoad.Visible = true;
                tsmiStartFileUpload.Visible = false;
                tsmiStopUpload.Visible = false;
            }
            else
            {
                tsmiDownload.Visible = false;
                tsmiStopDownLoad.Visible = false;

                tsmiStartFileUpload.Visible = true;
                tsmiStopUpload.Visible = true;
            }

            // Without the DEVICEFILEUPLOAD role, the download entry and both upload entries are
            // hidden whatever the device type. Stop-download keeps the visibility set above.
            if (!Utils.GetUserRole("DEVICEFILEUPLOAD"))
            {
                tsmiStartFileUpload.Visible = false;
                tsmiDownload.Visible = false;

                tsmiStartFileUpload.Visible = false;
                tsmiStopUpload.Visible = false;

            }

            // The reply here is only checked for data. The record rows arrive through the
            // PLAY_SEARCH_LIST callback, and the GPS track is queried only after a reply that has
            // data.
            Task task = new Task(() =>
            {
                var userData = Utils.GetUserData();
                // userData tags this request so its reply can be picked out of NetMsgDataPool
                // below.
                var reval = DataAccess.INetClient.SendData2Server(string.Empty, "recordSearch", oSearchDeviceModel, userData);
                // A send result other than 200 counts as a failed search. The loading view is
                // hidden, a warning is shown, and no reply is awaited.
                if (reval != 200)
                {
                    UISync.Execute(delegate ()
                    {
                        var msg = LanguageParse.GetContentByKey("31091");

                        loadingView1.Stop();
                        loadingView1.Visible = false;
                        WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);

                    });
                    return;
                }

                //返回码
                DateTime cureDateTime = DateTime.Now;
                // dis holds the milliseconds elapsed since the send. It is refreshed only on a
                // miss, so a reply that is found leaves the loop at once.
                double dis = 0d;

                // An empty string after the loop means no reply arrived within the 10 s wait.
                String strResponse = "";

                // Polls every 50 ms for up to 10000 ms, about 200 polls. The reply is removed from
                // the pool once taken.
                while (dis < 10000)
                {
                    try
                    {
                        NetMsgDataPool.RequestModelEx mCureRes = NetMsgDataPool.GetRequestModelExbyId(userData);
                        if (mCureRes != null && mCureRes.strResponse != null)
                        {
                            // The entry is removed as soon as it is read, so the pool does not
                            // keep requests that have already been answered.
                            NetMsgDataPool.Remove(userData);
                            strResponse = mCureRes.strResponse;
                            break;
                        }
                        else
                        {
                            dis = (DateTime.Now - cureDateTime).TotalMilliseconds;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup that throws is logged, and the loop sleeps and tries again.
                        LogManager.WriteErrorLog(ex.Message);
                    }
                    Thread.Sleep(50);
                }

                if (!String.IsNullOrEmpty(strResponse))
                {
                    ResponseModel res = JsonHelper.JsonToObject<ResponseModel>(strResponse);

                    string msg = string.Empty;
                    // A reply that yields no object or has no data is treated like a failed search
                    // and shows the same warning.
                    if (res == null || res.data == null)
                    {
                        msg = LanguageParse.GetContentByKey("31091");
                        UISync.Execute(delegate ()
                        {
                            loadingView1.Stop();
                            loadingView1.Visible = false;
                            WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                        });
                        return;
                    }


                    // The GPS query uses the same device and time window as the search. It runs on
                    // its own task and waits 1 s before updating the map, so the loading view is
                    // usually hidden before the track appears.
                    DoSearchGps(oSearchDeviceModel.devId, oSearchDeviceModel.startTime, oSearchDeviceModel.endTime);

                    UISync.Execute(delegate ()
                    {
                        if (loadingView1.Visible == true)
                        {
                            loadingView1.Stop();
                            loadingView1.Visible = false;
                        }
                    });
                }
                else
                {
                    // When no reply came within about 10 s, the user gets the same warning as for
                    // a failed send.
                    UISync.Execute(delegate ()
                    {
                        var msg = LanguageParse.GetContentByKey("31091");

                        loadingView1.Stop();
                        loadingView1.Visible = false;
                        WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);

                    });
                }

            });
            task.Start();
            return 200;
        }

        /// <summary>
        /// Dispatches network client events by type. Every change to controls is posted through
        /// UISync.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            // Parsing and lookups run on the thread that raises the event, and only the control
            // changes are posted through UISync. An event type without a case falls through the
            // switch and is ignored.
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.VGROAD_NODE_GPS:
                    {
                        if (oEventCallBackModel.GPSVehicleModel != null)
                        {
                            // Ex of the GPS model carries the DeviceInfoModel of the stream it
                            // belongs to. Any other object makes the cast null, and the event is
                            // ignored.
                            var deviceInfo = oEventCallBackModel.GPSVehicleModel.Ex as DeviceInfoModel;
                            // Only GPS callbacks that carry the session of the file playing here
                            // update the rate, the time and the slider. Callbacks for other
                            // sessions, or with no session id, are ignored.
                            if (deviceInfo != null && string.IsNullOrEmpty(deviceInfo.sessionId) != true && ocureDeviceInfoModel != null && deviceInfo.sessionId == ocureDeviceInfoModel.sessionId)
                            {
                                UISync.Execute(delegate ()
                        {
                            int currentSpeed = 0;
                            // If ModelEx does not parse, currentSpeed stays 0 and the label reads
                            // "0 KB/s".
                            Int32.TryParse(oEventCallBackModel.ModelEx.ToString(), out currentSpeed);
                            this.lblRate.Text = currentSpeed.ToString() + " KB/s";

                            // While the mouse is held on the slider, isDown is true and callbacks
                            // leave the position alone. This way a drag in progress is not pulled
                            // back by playback updates.
                            if (oEventCallBackModel.GPSVehicleModel != null && isDown != true)
                            {
                                        //页面中的进度条设置
                                        var disSecod = 0;

                                // FirstTime starts at -100, and Stop() puts it back to -100. Any
                                // negative value means there is no base yet. The first callback of
                                // a session only records its uiSpeed and shows 00:00:00.
                                if (FirstTime < 0)
                                {
                                    FirstTime = oEventCallBackModel.GPSVehicleModel.uiSpeed;
                                }
                                else
                                {
                                    // Turns the stream timestamp into seconds since the first GPS
                                    // callback. The difference is divided by 90 and then by 1000,
                                    // so an advance of 900000 gives 900000 / 90 / 1000 = 10 s. The
                                    // (int) cast drops the fraction.
                                    disSecod = (int)(((oEventCallBackModel.GPSVehicleModel.uiSpeed / 90d) - (FirstTime / 90d)) / 1000d);
                                }

                                this.lblTime.Text = Client.Comm.Utils.SecToHhms(disSecod);
                                // Progress is a percentage of the file length, clamped to the
                                // slider's 0..100 range. For example, 75 s into a 300 s file gives
                                // 25.
                                int pos = (int)((disSecod / TotalTime) * 100);
                                // A timestamp earlier than the stored base gives a negative
                                // disSecod, which this clamp turns into a slider position of 0.
                                if (pos <= 0)
                                {
                                    pos = 0;
                                }
                                if (pos > 100)
                                {
                                    pos = 100;
                                }
                                // No value-change handler is wired on the slider, only MouseDown,
                                // MouseMove and MouseUp, so setting Value here moves the thumb
                                // without sending a seek.
                                this.sliderbarPosition.Value = pos;
                            }
                        });
                    }
                }
                    }
                    break;
                case EventCallBackModelType.PLAY_SEARCH_LIST:
                    {
                        // ModelEx is read as JSON text of a record list. A null or empty result
                        // adds no rows.
                        List<DevRecordFileModel> DevRecordModelList = JsonHelper.JsonToObject<List<DevRecordFileModel>>(oEventCallBackModel.ModelEx.ToString());
                        if (DevRecordModelList != null && DevRecordModelList.Count > 0)
                        {
                            UISync.Execute(delegate ()
                        {
                            // Each incoming record is compared with every current row, so a batch
                            // of 40 records on a grid of 100 rows makes 4000 comparisons.
                            foreach (var dr in DevRecordModelList)
                            {
                                bool isExsit = false;
                                foreach (DataGridViewRow row in this.dgvSearchList.Rows)
                                {
                                    var modeltemp = row.Tag as DevRecordFileModel;
                                    if (modeltemp != null)
                                    {
                                        // A record is identified by its start and end time. A
                                        // record whose pair matches a row already shown is
                                        // skipped, so repeated PLAY_SEARCH_LIST callbacks for one
                                        // search add no duplicates.
                                        if (modeltemp.startTime == dr.startTime && modeltemp.endTime == dr.endTime)
                                        {
                                            isExsit = true;
                                        }
                                    }

                                }

                                if (isExsit)
                                {
                                    continue;
                                }
                                // Rows.Count before Add is the index of the new row only because
                                // AllowUserToAddRows is false, so the grid has no trailing
                                // placeholder row.
                                var rowIndex = this.dgvSearchList.Rows.Count;
                                this.dgvSearchList.Rows.Add();
                                string channelName = "";
                                // The name is looked up by device id first, then by channel id,
                                // and stays empty when neither is found.
                                NodeModeEx dvsNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DEV, dr.devId);
                                if (dvsNodeModeEx != null)
                                {
                                    channelName = dvsNodeModeEx.oDvsModel.szName;
                                }
                                else
                                {
                                    dvsNodeModeEx = TreeNodeDataPool.GetDevModelByChannelId(dr.channelId);
                                    if (dvsNodeModeEx != null && dvsNodeModeEx.oDvsModel != null)
                                    {
                                        channelName = dvsNodeModeEx.oDvsModel.szName;
                                    }
                                }
                                // Cells are addressed by column name, so they keep to the
                                // designer's column names even if the columns are reordered.
                                this.dgvSearchList.Rows[rowIndex].Cells["colDevName"].Value = channelName;
                                this.dgvSearchList.Rows[rowIndex].Cells["colChannelId"].Value = dr.channelId;
                                this.dgvSearchList.Rows[rowIndex].Cells["colFileName"].Value = dr.fileName;
                                double fileSize = 0L;
                                double.TryParse(dr.size, out fileSize);
                                // The size in bytes is shown in MB to two decimals, so 5242880
                                // gives "5 MB". A size that does not parse shows "0 MB".
                                this.dgvSearchList.Rows[rowIndex].Cells["colFileSize"].Value = (Math.Round((fileSize / 1024 / 1024), 2) + " MB");
                                // startTime and endTime are DateTime values, since tsmiPlay_Click
                                // subtracts one from the other, so the sort below orders rows by
                                // time and not by text.
                                this.dgvSearchList.Rows[rowIndex].Cells["colStartTime"].Value = dr.startTime;
                                this.dgvSearchList.Rows[rowIndex].Cells["colEndTime"].Value = dr.endTime;
                                this.dgvSearchList.Rows[rowIndex].Cells["colFileId"].Value = dr.fileId;
                                this.dgvSearchList.Rows[rowIndex].Cells["colFilePath"].Value = dr.filePath;
                                // The Tag keeps the whole record. Play, download and upload read
                                // it back from the selected rows, and the duplicate check above
                                // compares its times.
                                this.dgvSearchList.Rows[rowIndex].Tag = dr;

                                    //排序
                                    DataGridViewColumn column = this.dgvSearchList.Columns["colStartTime"];
                                // The grid is sorted by start time again after each added row.
                                // rowIndex is read again before each Add, so the next record still
                                // writes into the row just added at the end.
                                this.dgvSearchList.Sort(column, System.ComponentModel.ListSortDirection.Ascending);

                            }
                        });

                        }
                    }
                    break;
                case EventCallBackModelType.PLAY_CTRL:
                    {
                        RecoredPlayCtrl cureModel = JsonHelper.JsonToObject<RecoredPlayCtrl>(oEventCallBackModel.ModelEx.ToString());
                        // Only a PLAY_CTRL for the session playing here stops playback.
                        if (ocureDeviceInfoModel != null && ocureDeviceInfoModel.sessionId == cureModel.sessionId)
                        {
                            UISync.Execute(delegate ()
                            {
                                // A stop from the server is handled like the stop button. The
                                // request goes first, because Stop clears the player handle that
                                // send2StopPlay needs.
                                send2StopPlay();
                                Stop();
                            });
                        }

                    }
                    break;
                case EventCallBackModelType.UploadFilePos:
                    {
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            // The percentage replaces the file id text in its column until the
                            // upload ends, is stopped, or a new search clears the grid.
                            var oUploadFilePos = JsonHelper.JsonToObject<UploadFilePos>(oEventCallBackModel.ModelEx.ToString());
                            // Progress reaches only rows whose path was registered when the server
                            // accepted the upload.
                            if (oUploadFilePos != null && UploadFileList.ContainsKey(oUploadFilePos.path) == true)
                            {
                                var row = UploadFileList[oUploadFilePos.path] as DataGridViewRow;
                                if (row != null)
                                {
                                    UISync.Execute(delegate ()
                            {
                                // Blue marks an upload in progress. The row stays blue when the
                                // end event writes 100%.
                                row.DefaultCellStyle.ForeColor = Color.Blue;
                                row.Cells["colFileId"].Value = oUploadFilePos.pos.ToString() + "%";

                            });

                                }

                            }

                        }
                    }
                    break;
                case EventCallBackModelType.UploadFileEnd:
                    {
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            var oFileInfoUpload = JsonHelper.JsonToObject<FileInfoUpload>(oEventCallBackModel.ModelEx.ToString());

                            if (oFileInfoUpload != null)
                            {
                                var fileName = string.Empty;
                                if (oFileInfoUpload.path != null && oFileInfoUpload.path != null)
                                {
                                    // The file name is the text after the last '/', or the whole
                                    // path when it has none. It is matched below with Contains
                                    // against the registered upload paths.
                                    var strInfo = oFileInfoUpload.path.Split('/');
                                    fileName = strInfo[strInfo.Length - 1];

                                    String url = "";
                                    // The private FTP address is used only when the login address
                                    // equals it. Otherwise the URL is built on ftp.ip.
                                    if (Utils.oCureLoginModel != null && Utils.oConnecteInfo != null && Utils.oConnecteInfo.ftp != null && Client.Comm.Utils.oCureLoginModel.IpAddress == Client.Comm.Utils.oConnecteInfo.ftp.private_Ip)
                                    {
                                        url = (Utils.oConnecteInfo.ftp.private_Ip + ":" + Utils.oConnecteInfo.ftp.httpPort.ToString() + "/" + oFileInfoUpload.path.Replace("//", "/"));
                                        url = url.Replace("//", "/");
                                        // ssl chooses only the scheme. The port is httpPort in
                                        // both cases.
                                        if (Client.Comm.Utils.oConnecteInfo.ftp.ssl)
                                        {
                                            url = "https://" + url;
                                        }
                                        else
                                        {
                                            url = "http://" + url;
                                        }

                                    }
                                    else
                                    {
                                        url = (Utils.oConnecteInfo.ftp.ip + ":" + Utils.oConnecteInfo.ftp.httpPort.ToString() + "/" + oFileInfoUpload.path.Replace("//", "/"));
                                        // Same order as above: collapse "//" first, then put the
                                        // scheme in front.
                                        url = url.Replace("//", "/"); if (Client.Comm.Utils.oConnecteInfo.ftp.ssl)
                                        {
                                            url = "https://" + url;
                                        }
                                        else
                                        {
                                            url = "http://" + url;
                                        }
                                    }

                                    if (url != "")
                                    {
                                        UISync.Execute(delegate ()
                                        {
                                            // The link appears in a notify window whose buttons
                                            // open it in frmPlayer through Window_OpenFile.
                                            ShowRemoteFileMsg(url);
                                        });

                                    }

                                }

                                // The lookup is done under the lock because the upload task adds
                                // entries from a background thread.
                                DataGridViewRow row = null;
                                lock (UploadFileList_lock)
                                {
                                    foreach (var path in UploadFileList.Keys)
                                    {
                                        // The first registered path, in dictionary order, that
                                        // contains the file name is taken.
                                        if (path.Contains(fileName))
                                        {
                                            row = UploadFileList[path];
                                            break;
                                        }

                                    }
                                }
                                // With no matching path the grid is left unchanged, though the
                                // link notice above has already been posted.
                                if (row != null)
                                {
                                    UISync.Execute(delegate ()
                                    {
                                        // The first cell's Tag holds the operation attached to the
                                        // row. It is a GbDevDownloadModel once a download starts,
                                        // an UploadFileModel once an upload is accepted, and a
                                        // FileInfoUpload once the upload ends. Download status and
                                        // stop-download only react to the download model.
                                        row.Cells[0].Tag = oFileInfoUpload;
                                        // The path stays registered in UploadFileList after the
                                        // end event. Only an accepted stop-upload or a new search
                                        // removes it.
                                        row.Cells["colFileId"].Value = "100%";
                                    });

                                }

                            }
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// 查询GPS轨迹
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="startTime"></param>
        /// <param name="strEndTime"></param>
        private void DoSearchGps(string devId, string startTime, string strEndTime)
        {
            // DateTime.Parse throws FormatException on an end time it cannot read, before any task
            // starts.
            DateTime endTime = DateTime.Parse(strEndTime);
            // The GPS window ends one hour after the search end time and returns at most 5000
            // points in one page. endTime.ToString() uses the current culture's format.
            string paramUrl = "GetGpsModelList?st=" + startTime + "&et=" + endTime.AddHours(1).ToString();
            paramUrl = paramUrl + "&devId=" + devId + "&page=1&pagesize=5000";
            Task task = new Task(() =>
            {
                List<GPSModel> GPSModelList = new List<GPSModel>();
                // GetList is given the relative query and returns the response text. An empty
                // string is treated as no data, and the map then gets an empty list.
                string strResult = Utils.GetList(paramUrl);
                if (strResult != "")
                {
                    ResultDto<GPSModel> result = JsonHelper.JsonToObject<ResultDto<GPSModel>>(strResult);
                    if (result != null && result.data != null && result.data.Count > 0)
                    {
                        GPSModelList.AddRange(result.data);
                    }
                }
                // The map gets the list even when the query fails, so a failed query hands it an
                // empty list. The update waits 1 s first.
                Thread.Sleep(1000);
                UISync.Execute(delegate ()
                {
                    // The list is assigned as a whole, so the map is given only this search's
                    // points.
                    ucGisPlayer.GpsModelList = GPSModelList;
                    ucGisPlayer.PlayBack(100);
                });
            });
            task.Start();
        }

        /// <summary>
        /// 更新进度显示
        /// </summary>
        /// <param name="file"></param>
        /// <param name="mDownloadStatus"></param>
        private void UpdateDownLoadStatus(DownLoadFile oDownLoadFile, DownLoadFile.DownloadStatus mDownloadStatus)
        {
            // Row colours: red for an auth error or a closed socket, blue while downloading, black
            // when no data arrives, and (188, 214, 207) otherwise. The text is built here, and the
            // row is changed on the UI thread.
            Color rowColor = Color.FromArgb(188, 214, 207);
            // msg stays empty for any status without a case, and the cell then shows empty
            // brackets before the file id.
            String msg = "";
            switch (mDownloadStatus)
            {
                case DownLoadFile.DownloadStatus.AuthError:
                    msg = LanguageParse.GetContentByKey("10525");
                    msg += LanguageParse.GetContentByKey("10081");
                    rowColor = Color.Red;
                    break;
                case DownLoadFile.DownloadStatus.DownloadSocketClose:
                    msg = LanguageParse.GetContentByKey("10546");
                    rowColor = Color.Red;
                    break;
                case DownLoadFile.DownloadStatus.DownloadSocketOpened:
                    msg = LanguageParse.GetContentByKey("10557");
                    break;
                case DownLoadFile.DownloadStatus.Downloading:
                    msg = LanguageParse.GetContentByKey("27036");
                    rowColor = Color.Blue;
                    break;
                case DownLoadFile.DownloadStatus.NoDataReceive:
                    msg = LanguageParse.GetContentByKey("27038");
                    rowColor = Color.Black;
                    break;
                default:
                    break;
            }

            msg = "【" + msg + "】" + oDownLoadFile.GbDevDownloadModel.fileId;
            UISync.Execute(delegate ()
            {
                // The rows are scanned on the UI thread. The first row with a matching download
                // session is updated, and the scan stops there.
                foreach (DataGridViewRow row in this.dgvSearchList.Rows)
                {

                    var gbDevDownLoad = row.Cells[0].Tag as GbDevDownloadModel;
                    if (gbDevDownLoad == null)
                    {
                        continue;
                    }
                    // Rows are matched by the download session id on the first cell's Tag. Rows
                    // without a download model are skipped.
                    if (gbDevDownLoad.sessionId == oDownLoadFile.GbDevDownloadModel.sessionId)
                    {
                        var cell = row.Cells["colFileId"];
                        if (cell == null)
                        {
                            break;
                        }

                        cell.Value = msg + oDownLoadFile.GbDevDownloadModel.fileId;
                        row.DefaultCellStyle.ForeColor = rowColor;
                        break;
                    }
                }
            });

        }



        /// <summary>
        /// 触发显示文件案地址
        /// </summary>
        /// <param name="picFullPath"></param>
        public void ShowFileMsg(string picFullPath, bool isRecord)
        {
            // _snapPictureFullPath is shared by every notify window, so both buttons act on the
            // most recently announced file.
            _snapPictureFullPath = picFullPath;
            // isRecord picks the second caption, so a recording and a snapshot get different texts
            // in the same kind of window.
            String text = LanguageParse.GetContentByKey("24010");
            if (isRecord)
            {
                text = LanguageParse.GetContentByKey("27066");
            }
            // The first text is a looked-up caption followed by "：", the full path and "...".
            NotifyWindow snapNotifyWindow = new Client.Comm.NotifyWindow(string.Format(LanguageParse.GetContentByKey("39773") + "：{0}...", picFullPath), text);
            snapNotifyWindow.SetDimensions(220, 120);
            snapNotifyWindow.ViewClicked += new EventHandler(snapNotifyWindow_ViewClicked);
            snapNotifyWindow.OpenFile += new EventHandler(snapNotifyWindow_OpenFile);
            snapNotifyWindow.Notify(this);
        }

        private void snapNotifyWindow_ViewClicked(object sender, EventArgs e)
        {
            // "/select," makes Explorer open the folder with the file highlighted.
            System.Diagnostics.Process.Start("Explorer.exe", "/select,  " + _snapPictureFullPath);
        }

        private void snapNotifyWindow_OpenFile(object sender, EventArgs e)
        {
            try
            {
                // An empty path does nothing. A start failure, such as a file type with no
                // associated program, is only logged.
                if (!_snapPictureFullPath.Equals(string.Empty))
                {
                    System.Diagnostics.Process.Start(_snapPictureFullPath);
                }
            }
            catch (Exception ex)
            {
                Client.Comm.LogManager.WriteErrorLog(ex.Message);
            }
        }
        #endregion

        #region 点击事件
        /// <summary>
        /// Uses the same percentage-to-seconds mapping as MouseUp. For example, 50 on a 600 s file
        /// seeks to 300 s.
        /// </summary>
        private void sliderbarPosition_Click(object sender, EventArgs e)
        {
            int playSecond = (int)(this.sliderbarPosition.Value / 100.0 * TotalTime);
            playMove(playSecond);
        }

        /// <summary>
        /// isDown stays true from MouseDown to MouseUp and also keeps GPS callbacks from moving the
        /// thumb. isMove records whether the mouse moved while the button was held.
        /// </summary>
        private bool isDown = false;
        private bool isMove = false;
        private void sliderbarPosition_MouseDown(object sender, MouseEventArgs e)
        {
            isDown = true;
        }

        private void sliderbarPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDown)
            {
                isMove = true;
            }
        }

        private void sliderbarPosition_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDown && isMove)
            {
                // The slider value is a percentage of TotalTime, so 25 on a 300 s file seeks to 75
                // s. A press and release without movement does not seek.
                int playSecond = (int)(this.sliderbarPosition.Value / 100.0 * TotalTime);
                playMove(playSecond);
            }

            // Both flags are reset on every release, so the next press starts from a clean state.
            isDown = false;
            isMove = false;
        }

        private void picSoud_Click(object sender, EventArgs e)
        {
            // Without a session there is no stream to pause, so the icon is not changed either.
            if (ocureDeviceInfoModel == null)
            {
                return;
            }

            var method = "pauseMediaConsumer";
            // The icon path doubles as the audio state. The open-sound icon means audio is
            // playing, so a click pauses it.
            if (this.picSoud.ImageLocation == strOpenSoudPath)
            {
                this.picSoud.ImageLocation = strCloseSoudPath;
            }
            else
            {
                this.picSoud.ImageLocation = strOpenSoudPath;
                method = "resumeMediaConsumer";
            }
            // The MediaKind carries the session's device, stream type, channel and session id, the
            // same fields as the other playback control messages, with kind set to audio.
            MediaKind mediaKind = new MediaKind();
            mediaKind.kind = "audio";
            mediaKind.devId = ocureDeviceInfoModel.DeviceId;
            mediaKind.streamType = (int)ocureDeviceInfoModel.nStreamType;
            mediaKind.channelId = ocureDeviceInfoModel.ChannelNum;
            mediaKind.sessionId = ocureDeviceInfoModel.sessionId;
            // The message goes to AdminGroupName with user data 0, just as playCtrl, playMove and
            // stopPlayback do.
            DataAccess.INetClient.SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, method, mediaKind, 0);
            // The local PCM player for the session is paused or resumed to match the server-side
            // consumer.
            AudioConsumerDataPool.Add(ocureDeviceInfoModel);
            // The PCM player is found by session id. When none exists yet, only the server-side
            // consumer changes state.
            var pcmPlayer = Client.Devices.MCS8.LocalMedia.PcmPlayerList.GetModelbySessionId(mediaKind.sessionId);
            if (pcmPlayer != null)
            {
                if (method == "resumeMediaConsumer")
                {
                    pcmPlayer.isPause = false;
                }
                else
                {
                    pcmPlayer.isPause = true;
                }
            }
        }

        private void picPlay_Click(object sender, EventArgs e)
        {
            string speed = "1";
            // While playing, a click sends "pause" and shows the play icon; otherwise it sends "1"
            // and shows the pause icon. Resuming sends speed 1 regardless of playSpeed.
            if (isPlaying == true) //当前已经播放
            {
                this.picPlay.ImageLocation = strPlayPath;
                isPlaying = false;
                speed = "pause";
            }
            else
            {
                isPlaying = true;
                this.picPlay.ImageLocation = strpausePath;
                speed = "1";
            }
            // The icon and the flag toggle even with nothing loaded. Only the server message needs
            // a session.
            if (ocureDeviceInfoModel != null)
            {
                PlayCtrl(speed);
            }

        }

        private void picRecordCapture_Click(object sender, EventArgs e)
        {
            // A snapshot needs a session and a live player handle; without them the click does
            // nothing.
            if (ocureDeviceInfoModel != null && VideoPlayerId != IntPtr.Zero)
            {
                // Snapshots go to DevSourcePath\yyyyMMdd\images\ plus the device id.
                var snapPictureRulePath = LocalConfig.RunConfig.DevSourcePath + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + "\\images\\" + ocureDeviceInfoModel.DeviceId;
                if (!System.IO.Directory.Exists(snapPictureRulePath))
                {
                    System.IO.Directory.CreateDirectory(snapPictureRulePath);
                }

                // GetRecordFileName builds the name from the device id with a jpg extension. The
                // same helper names local recordings and downloads with mp4.
                var filename = Utils.GetRecordFileName(ocureDeviceInfoModel.DeviceId, "jpg");
                var fileScreenShot = snapPictureRulePath + "\\" + filename;
                // Only a capture that succeeds shows the notice. A failed capture gives no
                // message.
                if (DataAccess.INetClient.CapturePicture(fileScreenShot, VideoPlayerId))
                {
                    ShowFileMsg(fileScreenShot, false);
                }
            }
        }

        /// <summary>
        /// Sends playCtrl for the current session with speed as text: "pause", "1", or the current
        /// playSpeed. It reads ocureDeviceInfoModel without a null check, so each caller checks it
        /// first.
        /// </summary>
        private void PlayCtrl(String speed)
        {
            RecoredPlayCtrl oreplay = new RecoredPlayCtrl();
            oreplay.kind = "video";
            oreplay.devId = ocureDeviceInfoModel.DeviceId;
            oreplay.streamType = (int)ocureDeviceInfoModel.nStreamType;
            oreplay.channelId = ocureDeviceInfoModel.ChannelNum;
            oreplay.sessionId = ocureDeviceInfoModel.sessionId;

            oreplay.speed = speed;

            DataAccess.INetClient.SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, "playCtrl", oreplay, 0);
        }



        /// <summary>
        /// 播放移动
        /// </summary>
        /// <param name="position"></param>
        private void playMove(int position)
        {
            // With no session the seek is dropped, and the slider stays where the user released
            // it.
            if (ocureDeviceInfoModel != null)
            {
                // Seeking first switches the player to real-time mode.
                SetControlProject(0);
                RecordPlayMove oRecordPlayMove = new RecordPlayMove();
                oRecordPlayMove.kind = "video";
                oRecordPlayMove.devId = ocureDeviceInfoModel.DeviceId;
                oRecordPlayMove.streamType = (int)ocureDeviceInfoModel.nStreamType;
                oRecordPlayMove.channelId = ocureDeviceInfoModel.ChannelNum;
                oRecordPlayMove.sessionId = ocureDeviceInfoModel.sessionId;
                // position is in whole seconds from the start of the file and is sent as text.
                oRecordPlayMove.position = position.ToString();

                DataAccess.INetClient.SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, "playMove", oRecordPlayMove, 0);
                // DragPlayTime keeps the last seek target in seconds, and TotalPlayMillisecond
                // restarts from 0.
                DragPlayTime = position;
                TotalPlayMillisecond = 0;

            }
        }


        /// <summary>
        /// 停止播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picStop_Click(object sender, EventArgs e)
        {
            // send2StopPlay must run before Stop, because Stop clears VideoPlayerId, which
            // send2StopPlay uses to stop the local player.
            send2StopPlay();
            Stop();
        }

        /// <summary>
        /// Resets the playback controls and timing to their idle look. It sends nothing to the
        /// server, so any caller ending a live session calls send2StopPlay first.
        /// </summary>
        public void Stop()
        {
            this.picPlay.ImageLocation = strPlayPath;
            // picVideo goes back to black. tsmiPlay_Click sets it to dark grey while a file plays.
            this.picVideo.BackColor = Color.Black;
            // Leaves isPlaying true with the play icon shown, and disables the slider. VideoPlayerId
            // at Zero and FirstTime at -100 make the next session start fresh.
            isPlaying = true;
            this.picStop.Enabled = true;
            this.picSoud.Enabled = true;
            this.picPlay.Enabled = true;
            // Only the snapshot button is disabled here. Play, stop and sound stay enabled, and
            // fast, slow and record keep whatever state they had.
            this.picRecordCapture.Enabled = false;

            this.lblRate.Text = "";

            // Both time labels return to zero, but TotalTime keeps the last file's length until
            // the next file is played.
            this.lblDuration.Text = "00:00:00";
            this.lblTime.Text = "00:00:00";
            VideoPlayerId = IntPtr.Zero;
            FirstTime = -100;
            this.sliderbarPosition.Value = 0;
            this.sliderbarPosition.Enabled = false;


        }
        /// <summary>
        /// Ends the current session on the server and locally. Without a session only the local
        /// player is stopped, and only if a handle is still set.
        /// </summary>
        private void send2StopPlay()
        {
            // Both the video and the audio stream of the session are stopped with the same model;
            // only kind changes.
            if (ocureDeviceInfoModel != null)
            {
                RequestMedia model = new RequestMedia();
                model.channelId = ocureDeviceInfoModel.ChannelNum;
                model.devId = ocureDeviceInfoModel.DeviceId;
                model.kind = "video";
                model.sessionId = ocureDeviceInfoModel.sessionId;
                model.streamType = (int)ocureDeviceInfoModel.nStreamType;
                // Only this stop request sets serverId. The pause, speed, seek and sound messages
                // leave it unset.
                model.serverId = ocureDeviceInfoModel.ServerCode;
                DataAccess.INetClient.SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, "stopPlayback", model, 0);

                model.kind = "audio";
                DataAccess.INetClient.SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, "stopPlayback", model, 0);

                // CellIndex is the grid row that was playing. Its green highlight goes back to
                // black if that row still exists.
                var index = ocureDeviceInfoModel.CellIndex;
                if (dgvSearchList.Rows.Count > index)
                {
                    dgvSearchList.Rows[index].DefaultCellStyle.ForeColor = Color.Black;
                }

                // The sound icon goes back to closed, so the first sound click of the next session
                // sends resume.
                picSoud.ImageLocation = strCloseSoudPath;

                // With these cleared, no file counts as playing, and the controls that check
                // ocureDeviceInfoModel for null do nothing.
                ocureDeviceInfoModel = null;
                ocureDevRecordFileModel = null;
                DragPlayTime = 0;
                TotalPlayMillisecond = 0;
            }
            // VideoPlayerId is still set at this point because callers run Stop only afterwards.
            // tsmiPlay_Click then overwrites it with the new handle.
            if (VideoPlayerId != IntPtr.Zero)
            {
                DataAccess.INetClient.StopVideo(VideoPlayerId);
            }
        }

        /// <summary>
        /// 播放选中设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPlay_Click(object sender, EventArgs e)
        {
            // Progress state is reset before the old session stops, so the first GPS callback of
            // the new session sets a new base.
            DragPlayTime = 0;
            TotalPlayMillisecond = 0;
            FirstTime = -100;
            // Any running session is stopped before a new one is built, so a new file does not
            // play on top of the current one.
            send2StopPlay();

            var msg = LanguageParse.GetContentByKey("27027");
            // When nothing is selected, the earlier session has still been stopped on the server
            // by the call above.
            if (this.dgvSearchList.SelectedRows.Count <= 0)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            // Only the first selected row is played, even when several rows are selected.
            ocureDevRecordFileModel = this.dgvSearchList.SelectedRows[0].Tag as DevRecordFileModel;
            if (ocureDevRecordFileModel == null)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            ocureDeviceInfoModel = new DeviceInfoModel();
            ocureDeviceInfoModel.CameraId = ocureDevRecordFileModel.devId;
            ocureDeviceInfoModel.ChannelNum = ocureDevRecordFileModel.channelId;
            ocureDeviceInfoModel.DeviceId = ocureDevRecordFileModel.devId;
            // Video is rendered into picVideo through its window handle.
            ocureDeviceInfoModel.WinHandle = this.picVideo.Handle;
            ocureDeviceInfoModel.nStreamType = StreamType.TCP_RECORD;
            ocureDeviceInfoModel.isVideoFUNRealDecCB = false;
            ocureDeviceInfoModel.CellIndex = 0;
            // Each playback gets a new 32-digit hex session id; the "N" format has no dashes.
            // Server events and the player pool are matched against it.
            var sessionId = Guid.NewGuid().ToString("N");
            ocureDeviceInfoModel.sessionId = sessionId;
            ocureDeviceInfoModel.CurePlayType = VideoEnum.PlayType.PLAY_BACK;
            // CellIndex lets send2StopPlay turn this row's text back to black when the session
            // ends.
            ocureDeviceInfoModel.CellIndex = this.dgvSearchList.SelectedRows[0].Index;

            #region 构建录像查询类
            // The record description reaches StartVideo through ModelEx. Its times are formatted
            // with the pattern yyyy-MM-dd HH:mm:ss, and it carries the same session id as the
            // DeviceInfoModel.
            RecordPlayBack originRecord = new RecordPlayBack();
            originRecord.kind = "video";
            originRecord.devId = ocureDevRecordFileModel.devId;
            originRecord.channelId = ocureDevRecordFileModel.channelId;
            originRecord.fileId = ocureDevRecordFileModel.fileId;
            originRecord.streamType = -1;
            originRecord.startTime = ocureDevRecordFileModel.startTime.ToString("yyyy-MM-dd HH:mm:ss");
            originRecord.endTime = ocureDevRecordFileModel.endTime.ToString("yyyy-MM-dd HH:mm:ss"); ;
            originRecord.fileName = ocureDevRecordFileModel.fileName;
            //查询状态通知
            originRecord.sessionId = sessionId;

            originRecord.filePath = ocureDevRecordFileModel.filePath;
            #endregion
            ocureDeviceInfoModel.ModelEx = originRecord;

            // StartVideo returns the handle that snapshots, original-size layout and the local
            // stop use. A Zero handle leaves those inactive, even though the buttons below are
            // enabled.
            VideoPlayerId = DataAccess.INetClient.StartVideo(ocureDeviceInfoModel);

            this.picPlay.ImageLocation = strpausePath;
            this.picVideo.BackColor = Color.FromArgb(28, 28, 28);
            // The playing row turns green. send2StopPlay turns it back to black through CellIndex.
            this.dgvSearchList.SelectedRows[0].DefaultCellStyle.ForeColor = Color.FromArgb(6, 248, 97); ;
            isPlaying = true;
            this.picStop.Enabled = true;
            this.picSoud.Enabled = true;
            this.picPlay.Enabled = true;
            this.sliderbarPosition.Enabled = true;
            this.picRecordCapture.Enabled = true;
            this.picPlaybackRecord.Enabled = true;
            this.picFastPlay.Enabled = true;
            this.picSlowPlay.Enabled = true;
            // The file length in seconds drives the slider and the labels. For example, 10:00:00
            // to 10:05:00 gives 300, shown as "00:05:00".
            TotalTime = (ocureDevRecordFileModel.endTime - ocureDevRecordFileModel.startTime).TotalSeconds;
            // Playback starts in fluent mode. If the player for the new session is not yet in
            // PlayerDataPool, SetControlProject shows a warning and leaves the mode unchanged.
            SetControlProject(1);

            // The (int) cast drops any fraction of a second from the displayed duration.
            this.lblDuration.Text = Client.Comm.Utils.SecToHhms((int)TotalTime);
            // Speed is reset to 1 and its label blanked locally, so a new file never shows the
            // previous file's speed.
            this.lblPlaySpeed.Text = "";
            playSpeed = 1;
        }



        private void picSlowPlay_Click(object sender, EventArgs e)
        {
            if (ocureDeviceInfoModel == null)
            {
                return;
            }
            // Speeds step through 4, 3, 2, 1, 0.5 and 0.25, and 0.25 is the floor. The == tests
            // are exact because 0.25 and 0.5 are exact binary fractions.
            if (playSpeed <= 0.25)
            {
                return;
            }

            if (playSpeed > 1)
            {
                playSpeed--;
            }
            else if (playSpeed == 1)
            {
                playSpeed = 0.5;
            }
            else if (playSpeed == 0.5)
            {
                playSpeed = 0.25;
            }

            // The label and the playCtrl message use the new speed even when it lands on 1, which
            // then shows "1X".
            UpdateShowPlaySpeed();
            PlayCtrl(this.playSpeed.ToString());
            // Each speed change also puts the player into real-time mode.
            SetControlProject(0);
        }

        private void picFastPlay_Click(object sender, EventArgs e)
        {
            if (ocureDeviceInfoModel == null)
            {
                return;
            }
            // 4 is the ceiling. Below 1 the steps are 0.25, 0.5 and 1; from 1 up, each click adds
            // one.
            if (playSpeed >= 4)
            {
                return;
            }

            // From 0.25 it takes two clicks to reach 1, and after that each click adds one, so 2
            // becomes 3, up to the ceiling of 4.
            if (playSpeed >= 1)
            {
                playSpeed++;
            }
            else if (playSpeed == 0.25)
            {
                playSpeed = 0.5;
            }
            else if (playSpeed == 0.5)
            {
                playSpeed = 1;
            }

            UpdateShowPlaySpeed();
            PlayCtrl(this.playSpeed.ToString());
            // Each speed change also puts the player into real-time mode.
            SetControlProject(0);

        }
        /// <summary>
        /// 更新在屏幕上显示的播放速度
        /// </summary>
        private void UpdateShowPlaySpeed()
        {
            // The general "NX" text is overwritten for the two fractional speeds, so 0.5 shows
            // "1/2 X" rather than "0.5X".
            if (playSpeed > 0)
            {
                this.lblPlaySpeed.Text = this.playSpeed.ToString() + "X";
            }
            if (playSpeed == 0.25)
            {
                this.lblPlaySpeed.Text = "1/4 X";
            }
            if (playSpeed == 0.5)
            {
                this.lblPlaySpeed.Text = "1/2 X";
            }
        }

        private void picPlaybackRecord_Click(object sender, EventArgs e)
        {
            LocalRecordVideo();
        }

        /// <summary>
        /// Toggles a local MP4 recording of the session's player. Starting goes through
        /// INetClient.StartLocalRecord and keeps the returned handle, while stopping goes through
        /// the player's bRecordMp4, so the two directions use different objects.
        /// </summary>
        private void LocalRecordVideo()
        {
            if (ocureDeviceInfoModel == null)
            {
                WinForm.UI.Forms.DialogForm.Show(LanguageParse.GetContentByKey("82050"), "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            // The player is looked up by session id in PlayerDataPool. A session with no player
            // yet gets a warning, and nothing else changes.
            var tmpPlayer = PlayerDataPool.GetPlayer(ocureDeviceInfoModel.sessionId);
            if (tmpPlayer == null)
            {
                WinForm.UI.Forms.DialogForm.Show(LanguageParse.GetContentByKey("39830"), "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }
            // The icon doubles as the recording state. The idle icon starts a recording, and any
            // other icon stops it.
            if (picPlaybackRecord.ImageLocation == playbackRecord)
            {
                // Recordings go to DevSourcePath\yyyyMMdd\LocalRecord\ plus the device id; the
                // folder is created on demand.
                var recordPath = LocalConfig.RunConfig.DevSourcePath + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + "\\LocalRecord\\" + tmpPlayer.oDeviceInfoModel.DeviceId;
                if (!System.IO.Directory.Exists(recordPath))
                {
                    System.IO.Directory.CreateDirectory(recordPath);
                }
                // The name is built from the session's device id with an mp4 extension.
                // recordFilePath keeps the full path for the notice shown when the recording
                // stops.
                var filename = Utils.GetRecordFileName(ocureDeviceInfoModel.DeviceId, "mp4");
                recordFilePath = recordPath + "\\" + filename;
                // The device model and PlayId come from the pool entry, not from
                // ocureDeviceInfoModel.
                LocalRecordHadle = DataAccess.INetClient.StartLocalRecord(tmpPlayer.oDeviceInfoModel, tmpPlayer.PlayId, recordFilePath);
                // The icon switches to recording only when a handle came back. A Zero handle
                // leaves the state idle.
                if (LocalRecordHadle != IntPtr.Zero)
                {
                    picPlaybackRecord.ImageLocation = playbackRecording;
                }
            }
            else
            {
                // Stopping goes through the player's bRecordMp4. recordFilePath still holds the
                // path chosen at the start, and the notification shows it.
                if (tmpPlayer.bRecordMp4 != null)
                {
                    // When bRecordMp4 is null, the icon stays on recording and the click changes
                    // nothing.
                    tmpPlayer.bRecordMp4.StopLocalRecord();
                    tmpPlayer.bRecordMp4 = null;
                    LocalRecordHadle = IntPtr.Zero;
                    picPlaybackRecord.ImageLocation = playbackRecord;
                    ShowFileMsg(recordFilePath, true);
                }

            }
        }


        private string _snapPictureFullPath = string.Empty;
        private string viewPath = string.Empty;

        /// <summary>
        /// 显示远程链接
        /// </summary>
        /// <param name="filePath"></param>
        public void ShowRemoteFileMsg(string filePath)
        {
            // viewPath holds only the latest URL. Both notification buttons open it in frmPlayer.
            viewPath = filePath;
            // This variable holds a looked-up caption, not a path, and becomes the window's second
            // text.
            var picFullPath = LanguageParse.GetContentByKey("96008");
            var notifyWindow = new Client.Comm.NotifyWindow(filePath, picFullPath);
            notifyWindow.SetDimensions(300, 120);
            notifyWindow.ViewClicked += new EventHandler(Window_OpenFile);
            notifyWindow.OpenFile += new EventHandler(Window_OpenFile);
            notifyWindow.Notify(this);
        }


        /// <summary>
        /// Each click opens a new frmPlayer in remote mode on the latest URL. Earlier player
        /// windows are not reused.
        /// </summary>
        private void Window_OpenFile(object sender, EventArgs e)
        {
            var playerForm = new frmPlayer();
            playerForm.VideoFilePath = viewPath;
            playerForm.bPlayerType = frmPlayer.PlayerType.Remote;
            playerForm.Show();
        }


        #endregion

        #region 下载

        /// <summary>
        /// 文件下载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDownload_Click(object sender, EventArgs e)
        {
            // Starts one download for each selected row, each with its own session id and target
            // file, all from the UI thread.
            var msg = LanguageParse.GetContentByKey("27027");
            if (this.dgvSearchList.SelectedRows.Count <= 0)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            foreach (DataGridViewRow row in this.dgvSearchList.SelectedRows)
            {
                var oDevRecordFileModel = row.Tag as DevRecordFileModel;
                // A selected row without a record ends the whole loop; the rows before it have
                // already started.
                if (oDevRecordFileModel == null)
                {
                    WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                    return;
                }

                var model = new GbDevDownloadModel();
                model.devId = oDevRecordFileModel.devId;
                model.channelId = oDevRecordFileModel.channelId;
                // Times are sent as yyyy-MM-dd HH:mm:ss text, in the same form as for playback.
                model.endTime = oDevRecordFileModel.endTime.ToString("yyyy-MM-dd HH:mm:ss");
                model.fileId = oDevRecordFileModel.fileId;
                model.fileName = oDevRecordFileModel.fileName;
                // Each download gets its own session id, and status callbacks find their row
                // through it.
                model.sessionId = System.Guid.NewGuid().ToString("N");
                model.startTime = oDevRecordFileModel.startTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Server choice: the downloadServer address and port when configured; otherwise
                // the FTP address with port 7716; otherwise the login address with port 7716.
                String serverIp = Utils.oCureLoginModel.IpAddress;
                var serverPort = 7716;
                if (Utils.oConnecteInfo != null)
                {
                    if (Utils.oConnecteInfo.downloadServer != null)
                    {
                        serverIp = Utils.oConnecteInfo.downloadServer.ip;
                        serverPort = Utils.oConnecteInfo.downloadServer.port;
                    }
                    else if (Utils.oConnecteInfo.ftp != null)
                    {
                        serverIp = Utils.oConnecteInfo.ftp.ip;
                    }
                }
                model.serverIp = serverIp;
                model.serverPort = serverPort;
                // The model is stored on the row before the download starts, so status updates and
                // stop-download can find the row.
                row.Cells[0].Tag = model;
                // Downloads go to DownloadPath\devId\ and then a folder named for the current day,
                // and the folder is created when missing.
                var foldername = LocalConfig.RunConfig.DownloadPath + "\\" + model.devId + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd");
                if (!System.IO.Directory.Exists(foldername))
                {
                    System.IO.Directory.CreateDirectory(foldername);
                }
                var filename = Utils.GetRecordFileName(model.devId, "mp4");
                foldername = foldername + "\\" + filename;

                // DownLoadFile gets the model and the full target path. Its status events come
                // back through ODownLoadFile_OnDownLoadStatus.
                DownLoadFile download = new DownLoadFile(model, foldername);
                download.OnDownLoadStatus += new DownLoadFile.DownLoadStatusDelegate(ODownLoadFile_OnDownLoadStatus);
                // The download is registered in DownloadDataPool under its session id before
                // Start.
                DownloadDataPool.Add(model.sessionId, download);

                // Status changes that reach UpdateDownLoadStatus are posted with BeginInvoke. Even
                // one raised during Start is applied after this handler returns, so it overwrites
                // the label written below.
                download.Start();

                var downLoadStatus = LanguageParse.GetContentByKey("25050");
                row.Cells["colFileId"].Value = "【" + downLoadStatus + "】" + oDevRecordFileModel.fileId;
                row.DefaultCellStyle.ForeColor = Color.FromArgb(188, 214, 207);
            }
        }

        /// <summary>
        /// 下载状态
        /// </summary>
        /// <param name="file"></param>
        /// <param name="mDownloadStatus"></param>
        private void ODownLoadFile_OnDownLoadStatus(DownLoadFile oDownLoadFile, DownLoadFile.DownloadStatus mDownloadStatus)
        {
            // AuthOK is the point where the server is asked to send the record; other states only
            // update the row. Every state is forwarded to OnDownLoadStatus.
            if (DownLoadFile.DownloadStatus.AuthOK == mDownloadStatus)
            {
                // downloadRecord is sent with an empty group name, unlike the playback messages,
                // which use AdminGroupName.
                DataAccess.INetClient.SendMsg2Server(string.Empty, "downloadRecord", oDownLoadFile.GbDevDownloadModel, 0);
            }
            else
            {
                UpdateDownLoadStatus(oDownLoadFile, mDownloadStatus);
            }

            // The outer event gets the same file and status after the local handling, AuthOK
            // included.
            if (OnDownLoadStatus != null)
            {
                OnDownLoadStatus(oDownLoadFile, mDownloadStatus);
            }
        }



        /// <summary>
        /// 停止下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiStopDownLoad_Click(object sender, EventArgs e)
        {
            var msg = LanguageParse.GetContentByKey("27027");
            if (this.dgvSearchList.SelectedRows.Count <= 0)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            foreach (DataGridViewRow row in this.dgvSearchList.SelectedRows)
            {
                // Only rows whose first cell holds a download model can be stopped. The first row
                // without one ends the loop with a warning.
                var model = row.Cells[0].Tag as GbDevDownloadModel;
                if (model == null)
                {
                    WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                    return;
                }
                // The row text and colour are reset before the server answers the stop.
                row.Cells["colFileId"].Value = model.fileId;
                row.DefaultCellStyle.ForeColor = Color.Black;
                // The download model stays on the row's Tag, so a second stop on the same row
                // sends stopDownload again.
                DataAccess.INetClient.SendMsg2Server(string.Empty, "stopDownload", model, 0);
            }
        }
        #endregion

        /// <summary>
        /// 关闭监视
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Close in the video menu does the same as the stop button, stop request first and
            // then the local reset.
            picStop_Click(null, null);
        }

        private void tsmiFallScreen_Click(object sender, EventArgs e)
        {
            // The full-screen item is hidden in the designer, so this runs only once something
            // makes it visible. The result of DoFullScreen is not used.
            DoFullScreen(true);
        }

        private void MenuItemFill_Click(object sender, EventArgs e)
        {
            // SetDisplaySize runs before the flag changes. Later resizes read the flag to keep
            // this mode.
            SetDisplaySize(true);
            isRealVideoSize = false;
        }

        private void tsmiSorceSize1_Click(object sender, EventArgs e)
        {
            SetDisplaySize(false);
            isRealVideoSize = true;
        }
        /// <summary>
        /// true docks the picture to fill the panel. false sizes it to the decoder's aspect ratio,
        /// which needs a player handle and a non-null, non-zero size; otherwise the layout stays as
        /// it was.
        /// </summary>
        public void SetDisplaySize(bool isfull)
        {
            if (isfull)
            {
                picVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {
                if (VideoPlayerId != IntPtr.Zero)
                {
                    // GeDecImageSize asks the player for the size of its decoded frames.
                    var tmpSize = DataAccess.INetClient.GeDecImageSize(VideoPlayerId);
                    if (tmpSize != null)
                    {
                        // A zero decoder size leaves the layout as it is.
                        if (tmpSize.Width != 0 && tmpSize.Height != 0)
                        {
                            SetDisplayModel(tmpSize.Width, tmpSize.Height);
                        }
                    }
                }
            }
        }
        public void SetDisplayModel(int width, int height)
        {
            // A zero width or height falls back to filling the panel.
            if (width != 0 && height != 0)
            {
                videoWidth = width;
                videoHeight = height;
                picVideo.Dock = System.Windows.Forms.DockStyle.None;
                picVideo.Size = GetSize(width, height);
                // The picture is centred along the axis that has spare room. For example,
                // 1920x1080 in a 677x359 panel becomes 638x359; w ≈ 0.94 is less than h = 1, so
                // Left = (677 - 638) / 2 = 19.
                double w = picVideo.Width * 1.00 / pnlShowVideo.Width;
                double h = picVideo.Height * 1.00 / pnlShowVideo.Height;
                if (w < h)
                {
                    picVideo.Left = (pnlShowVideo.Width - picVideo.Width) / 2;
                    picVideo.Top = 0;
                }
                else
                {
                    // A wide source fills the width and is centred vertically. For example,
                    // 1920x800 in a 677x359 panel becomes 677x282, w = 1 is not below h ≈ 0.79, so
                    // Top = (359 - 282) / 2 = 38.
                    picVideo.Top = (pnlShowVideo.Height - picVideo.Height) / 2;
                    picVideo.Left = 0;
                }
            }
            else
            {
                picVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        private Size GetSize(int sourceWidth, int sourceHeight)
        {
            Size mtargetSize = this.pnlShowVideo.Size;
            mtargetSize.Height = mtargetSize.Height;

            // Fits the source aspect ratio inside the panel, with the smaller scale factor
            // limiting the size. Integer division truncates: 359 * 1920 / 1080 = 638.
            double proportion1 = (this.pnlShowVideo.Width) * 1.00 / sourceWidth;
            double proportion2 = (this.pnlShowVideo.Height) * 1.00 / sourceHeight;
            if (proportion1 > proportion2)
            {
                mtargetSize.Width = this.pnlShowVideo.Height * sourceWidth / sourceHeight;
            }
            else
            {
                // A wide source keeps the panel width. For the 1920x800 frame this gives 677 * 800
                // / 1920 = 282.
                mtargetSize.Height = this.pnlShowVideo.Width * sourceHeight / sourceWidth;
            }

            return mtargetSize;
        }

        //layout
        private void pnlShowVideo_Resize(object sender, EventArgs e)
        {
            // Each panel resize redoes the layout in the current mode, so an original-size picture
            // stays centred.
            SetDisplaySize(!isRealVideoSize);
        }

        public bool IsFullScreen()
        {
            return bCurFullScreen;
        }

        /// <summary>
        /// Returns whatever the FullScreen object reports for entering or leaving full screen.
        /// </summary>
        private bool DoFullScreen(bool isFull)
        {
            bool isLianDong = false;

            if (isFull)//全屏
            {
                isLianDong = _fullScreenObj.EnterFullScreen(this);
            }
            else//退出全屏
            {
                isLianDong = _fullScreenObj.ExsitFullScreen();
            }

            return isLianDong;
        }

        private void dgvSearchList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any cell plays the selected row, the same as the Play menu item.
            tsmiPlay_Click(null, null);
        }

        private void picFluent_Click(object sender, EventArgs e)
        {
            // The menu position is picFluent's location mapped to the screen through this control
            // and then lowered by picVideo's height.
            var point = this.PointToScreen(picFluent.Location);
            point.Y = point.Y + picVideo.Height;
            this.cxFlatContextMenuStripRealTime.Show(point);
        }

        private void tsmitemRealTime_Click(object sender, EventArgs e)
        {
            SetControlProject(0);
        }

        private void tsmitemFluent_Click(object sender, EventArgs e)
        {
            SetControlProject(1);
        }

        /// <summary>
        /// 0 selects real-time and any other value selects fluent. This needs a playing session
        /// whose player is in PlayerDataPool; otherwise a warning is shown.
        /// </summary>
        private void SetControlProject(int realTime)
        {
            if (ocureDeviceInfoModel == null)
            {
                WinForm.UI.Forms.DialogForm.Show(LanguageParse.GetContentByKey("82050"), "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            var tmpPlayer = PlayerDataPool.GetPlayer(ocureDeviceInfoModel.sessionId);
            if (tmpPlayer == null)
            {
                WinForm.UI.Forms.DialogForm.Show(LanguageParse.GetContentByKey("39830"), "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }
            // The mode change goes only to the local player. No message is sent to the server.
            tmpPlayer.SetControlProject(realTime);
            // The menu checks and the icon change only after the player call, so a warning case
            // above leaves them as they were.
            setUiRealTime(realTime);
        }

        /// <summary>
        /// The chosen item is checked and turned yellow, and picFluent shows the matching icon.
        /// </summary>
        private void setUiRealTime(int realTime)
        {
            if (realTime == 0)
            {
                tsmitemRealTime.Checked = true;
                tsmitemRealTime.ForeColor = Color.Yellow;

                tsmitemFluent.Checked = false;
                tsmitemFluent.ForeColor = Color.White;
                picFluent.ImageLocation = strRealtimePath;
            }
            else
            {
                tsmitemFluent.Checked = true;
                tsmitemFluent.ForeColor = Color.Yellow;

                tsmitemRealTime.Checked = false;
                tsmitemRealTime.ForeColor = Color.White;
                picFluent.ImageLocation = strFluentPath;
            }

        }

        private void tsmiStartFileUpload_Click(object sender, EventArgs e)
        {
            var msg = LanguageParse.GetContentByKey("27027");
            if (this.dgvSearchList.SelectedRows.Count <= 0)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }

            Task task = new Task(() =>
            {
                // Upload requests run one row at a time on a task, each waiting up to 10 s for its
                // reply. A send that returns anything but 200 ends the task, and later rows get no
                // request.
                foreach (DataGridViewRow row in this.dgvSearchList.SelectedRows)
                {
                    var oDevRecordFileModel = row.Tag as DevRecordFileModel;
                    if (oDevRecordFileModel == null)
                    {
                        UISync.Execute(delegate ()
                        {
                            WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                        });
                        continue;
                    }

                    // uploadFile carries the device, the device-side path and the start time. The
                    // path is the key that later progress and end events are matched on.
                    var oUploadFileModel = new UploadFileModel();
                    oUploadFileModel.devId = oDevRecordFileModel.devId;
                    oUploadFileModel.path = oDevRecordFileModel.filePath;
                    oUploadFileModel.startTime = oDevRecordFileModel.startTime;
                    // Each row gets its own tag, so its reply can be picked out of NetMsgDataPool.
                    var userData = Utils.GetUserData();
                    var reval = DataAccess.INetClient.SendData2Server(string.Empty, "uploadFile", oUploadFileModel, userData);
                    if (reval != 200)
                    {
                        return;
                    }

                    //返回码
                    DateTime cureDateTime = DateTime.Now;
                    double dis = 0d;

                    String strResponse = "";

                    while (dis < 10000)
                    {
                        try
                        {
                            NetMsgDataPool.RequestModelEx mCureRes = NetMsgDataPool.GetRequestModelExbyId(userData);
                            if (mCureRes != null && mCureRes.strResponse != null)
                            {
                                NetMsgDataPool.Remove(userData);
                                strResponse = mCureRes.strResponse;
                                break;
                            }
                            else
                            {
                                dis = (DateTime.Now - cureDateTime).TotalMilliseconds;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteErrorLog(ex.Message);
                        }
                        Thread.Sleep(50);
                    }

                    if (!String.IsNullOrEmpty(strResponse))
                    {
                        ResponseModel tmpResponse = JsonHelper.JsonToObject<ResponseModel>(strResponse);
                        if (tmpResponse != null)
                        {
                            // A reply with ok false marks the row red with a failure text. The
                            // path is not registered, so no progress reaches that row.
                            if (tmpResponse.ok == true)
                            {
                                lock (UploadFileList_lock)
                                {
                                    // The path is the key that progress and end events use to find
                                    // the row. Adding a path that is already registered throws
                                    // ArgumentException, which ends the task.
                                    UploadFileList.Add(oUploadFileModel.path, row);
                                }

                                // The status texts are looked up by key and written into the file
                                // id column below.
                                msg = LanguageParse.GetContentByKey("39934");
                                UISync.Execute(delegate ()
                                {
                                    row.Cells[0].Tag = oUploadFileModel;
                                    row.DefaultCellStyle.ForeColor = Color.FromArgb(188, 214, 207);

                                });
                            }
                            else
                            {
                                msg = LanguageParse.GetContentByKey("96098");
                                UISync.Execute(delegate ()
                                {
                                    row.DefaultCellStyle.ForeColor = Color.Red;
                                });
                            }

                            // The status text replaces the file id until progress events write
                            // percentages into the same cell.
                            UISync.Execute(delegate ()
                            {
                                row.Cells["colFileId"].Value = msg;
                            });
                        }
                    }
                }


            });
            task.Start();
        }

        private void tsmiStopUpload_Click(object sender, EventArgs e)
        {
            var msg = LanguageParse.GetContentByKey("27027");
            if (this.dgvSearchList.SelectedRows.Count <= 0)
            {
                WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                return;
            }
            try
            {
                foreach (DataGridViewRow row in this.dgvSearchList.SelectedRows)
                {
                    var oDevRecordFileModel = row.Tag as DevRecordFileModel;
                    if (oDevRecordFileModel == null)
                    {
                        UISync.Execute(delegate ()
                        {
                            WinForm.UI.Forms.DialogForm.Show(msg, "", MessageFormIcon.Warning, WinForm.UI.Forms.MessageFormButtons.OK);
                        });
                        continue;
                    }

                    // Only the device and the path are set for the stop request. The start time
                    // sent with the upload is left out.
                    var oUploadFileModel = new UploadFileModel();
                    oUploadFileModel.devId = oDevRecordFileModel.devId;
                    oUploadFileModel.path = oDevRecordFileModel.filePath;
                    // Stop-upload sends one request per row, each on its own task.
                    Task task = new Task(() =>
                    {
                        var userData = Utils.GetUserData();
                        var reval = DataAccess.INetClient.SendData2Server(string.Empty, "stopuploadFile", oUploadFileModel, userData);
                        if (reval != 200)
                        {
                            return;
                        }

                        //返回码
                        DateTime cureDateTime = DateTime.Now;
                        double dis = 0d;

                        String strResponse = "";

                        while (dis < 10000)
                        {
                            try
                            {
                                NetMsgDataPool.RequestModelEx mCureRes = NetMsgDataPool.GetRequestModelExbyId(userData);
                                if (mCureRes != null && mCureRes.strResponse != null)
                                {
                                    NetMsgDataPool.Remove(userData);
                                    strResponse = mCureRes.strResponse;
                                    break;
                                }
                                else
                                {
                                    dis = (DateTime.Now - cureDateTime).TotalMilliseconds;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogManager.WriteErrorLog(ex.Message);
                            }
                            Thread.Sleep(50);
                        }

                        if (!String.IsNullOrEmpty(strResponse))
                        {
                            ResponseModel tmpResponse = JsonHelper.JsonToObject<ResponseModel>(strResponse);
                            // Only an ok reply clears the row. A failed or missing reply leaves
                            // the path registered, and the row keeps showing progress.
                            if (tmpResponse != null && tmpResponse.ok == true)
                            {
                                UISync.Execute(delegate ()
                                {
                                    lock (UploadFileList_lock)
                                    {
                                        // The row is unregistered and its Tag cleared, so later
                                        // progress events for this path no longer reach it.
                                        UploadFileList.Remove(oDevRecordFileModel.filePath);
                                    }

                                    row.Cells[0].Tag = null;

                                    // The file id text comes back and the row turns black, as it
                                    // was before the upload.
                                    row.Cells["colFileId"].Value = oDevRecordFileModel.fileId;
                                    row.DefaultCellStyle.ForeColor = Color.Black;
                                });
                            }
                        }
                    });

                    task.Start();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building or starting the tasks are logged here. Exceptions
                // thrown inside a task are not caught by this block.
                LogManager.WriteErrorLog(ex.Message);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two standard context menus built with it, so disposing it
            // releases them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面线程同步
        /// </summary>
        private class UISync
        {
            private static ISynchronizeInvoke Sync;

            /// <summary>
            /// Must run before Execute. While Sync is unset, Execute throws inside its try, and the
            /// action is dropped.
            /// </summary>
            public static void Init(ISynchronizeInvoke sync)
            {
                Sync = sync;
            }

            public static void Execute(Action action)
            {
                try
                {
                    // BeginInvoke queues the action on the UI thread and returns at once. If
                    // queueing throws, the action is dropped without a trace.
                    Sync.BeginInvoke(action, null);
                }
                catch (Exception)
                {
                }
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlGis;
        private DevComponents.DotNetBar.ExpandableSplitter expanSplit;
        private System.Windows.Forms.DataGridView dgvSearchList;
        private DevComponents.DotNetBar.ExpandableSplitter expanSpliteButtom;
        private System.Windows.Forms.Panel pnlNemu;
        private System.Windows.Forms.Panel pnlVideo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picStop;
        private System.Windows.Forms.PictureBox picPlay;
        private System.Windows.Forms.PictureBox picSoud;
        /// <summary>
        /// The slider runs from 0 to 100, and its value is a percentage of TotalTime.
        /// </summary>
        private CxFlatUI.CxFlatSliderBar sliderbarPosition;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblTime;
        /// <summary>
        /// Its Visible property doubles as the search-busy flag in DoSearchDevice.
        /// </summary>
        private WinForm.UI.Controls.LoadingView loadingView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_opt;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlay;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownload;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        /// <summary>
        /// Shows the file id, or a status text or percentage while a download or upload is in
        /// progress.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilePath;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.PictureBox picRecordCapture;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_PlayMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetScreen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFill;
        private System.Windows.Forms.ToolStripMenuItem tsmiSorceSize1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFallScreen;
        private System.Windows.Forms.ToolStripMenuItem tsmiStopDownLoad;
        /// <summary>
        /// Public, and its window handle is where playback is rendered.
        /// </summary>
        public System.Windows.Forms.PictureBox picVideo;
        public System.Windows.Forms.Panel pnlShowVideo;
        private System.Windows.Forms.PictureBox picFastPlay;
        private System.Windows.Forms.PictureBox picSlowPlay;
        private System.Windows.Forms.Label lblPlaySpeed;
        private System.Windows.Forms.PictureBox picPlaybackRecord;
        private CxFlatUI.CxFlatContextMenuStrip cxFlatContextMenuStripRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemRealTime;
        private System.Windows.Forms.ToolStripMenuItem tsmitemFluent;
        private System.Windows.Forms.PictureBox picFluent;
        private System.Windows.Forms.ToolStripMenuItem tsmiStartFileUpload;
        private System.Windows.Forms.ToolStripMenuItem tsmiStopUpload;

        /// <summary>
        /// Lays out a right-docked GIS panel with its splitter, a bottom grid with its splitter,
        /// the control bar, and the video panel filling the rest. The grid's menu holds play,
        /// download and upload items, and the video's menu holds close, ratio and full-screen
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlGis = new System.Windows.Forms.Panel();
            this.expanSplit = new DevComponents.DotNetBar.ExpandableSplitter();
            this.dgvSearchList = new System.Windows.Forms.DataGridView();
            this.colDevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannelId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_opt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStopDownLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartFileUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStopUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.expanSpliteButtom = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlNemu = new System.Windows.Forms.Panel();
            this.lblPlaySpeed = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picFastPlay = new System.Windows.Forms.PictureBox();
            this.picSlowPlay = new System.Windows.Forms.PictureBox();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.picRecordCapture = new System.Windows.Forms.PictureBox();
            this.picPlaybackRecord = new System.Windows.Forms.PictureBox();
            this.picSoud = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.pnlShowVideo = new System.Windows.Forms.Panel();
            this.contextMenuStrip_PlayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSorceSize1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFallScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.loadingView1 = new WinForm.UI.Controls.LoadingView();
            this.sliderbarPosition = new CxFlatUI.CxFlatSliderBar();
            this.picFluent = new System.Windows.Forms.PictureBox();
            this.cxFlatContextMenuStripRealTime = new CxFlatUI.CxFlatContextMenuStrip();
            this.tsmitemRealTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemFluent = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchList)).BeginInit();
            this.contextMenuStrip_opt.SuspendLayout();
            this.pnlNemu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFastPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSlowPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlaybackRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).BeginInit();
            this.pnlVideo.SuspendLayout();
            this.pnlShowVideo.SuspendLayout();
            this.contextMenuStrip_PlayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).BeginInit();
            this.cxFlatContextMenuStripRealTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGis
            // 
            this.pnlGis.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlGis.Location = new System.Drawing.Point(689, 0);
            this.pnlGis.Name = "pnlGis";
            this.pnlGis.Size = new System.Drawing.Size(539, 633);
            this.pnlGis.TabIndex = 8;
            // 
            // expanSplit
            // 
            this.expanSplit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanSplit.BackColor2 = System.Drawing.Color.Empty;
            this.expanSplit.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSplit.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSplit.Dock = System.Windows.Forms.DockStyle.Right;
            this.expanSplit.ExpandableControl = this.pnlGis;
            this.expanSplit.ExpandFillColor = System.Drawing.Color.FromArgb(152, 181, 226);
            this.expanSplit.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expanSplit.ExpandLineColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSplit.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSplit.GripDarkColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSplit.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSplit.GripLightColor = System.Drawing.Color.FromArgb(252, 252, 249);
            this.expanSplit.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.expanSplit.HotBackColor = System.Drawing.Color.FromArgb(225, 230, 232);
            this.expanSplit.HotBackColor2 = System.Drawing.Color.Empty;
            this.expanSplit.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSplit.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expanSplit.HotExpandFillColor = System.Drawing.Color.FromArgb(152, 181, 226);
            this.expanSplit.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expanSplit.HotExpandLineColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSplit.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSplit.HotGripDarkColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSplit.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSplit.HotGripLightColor = System.Drawing.Color.FromArgb(252, 252, 249);
            this.expanSplit.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.expanSplit.Location = new System.Drawing.Point(683, 0);
            this.expanSplit.Name = "expanSplit";
            this.expanSplit.Size = new System.Drawing.Size(6, 633);
            this.expanSplit.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.expanSplit.TabIndex = 9;
            this.expanSplit.TabStop = false;
            // 
            // dgvSearchList
            // 
            this.dgvSearchList.AllowUserToAddRows = false;
            this.dgvSearchList.AllowUserToDeleteRows = false;
            this.dgvSearchList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvSearchList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvSearchList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevName,
            this.colChannelId,
            this.colFileName,
            this.colFileSize,
            this.colStartTime,
            this.colEndTime,
            this.colFileId,
            this.colFilePath});
            this.dgvSearchList.ContextMenuStrip = this.contextMenuStrip_opt;
            this.dgvSearchList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvSearchList.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvSearchList.Location = new System.Drawing.Point(0, 413);
            this.dgvSearchList.Name = "dgvSearchList";
            this.dgvSearchList.ReadOnly = true;
            this.dgvSearchList.RowHeadersVisible = false;
            this.dgvSearchList.RowTemplate.Height = 23;
            this.dgvSearchList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchList.Size = new System.Drawing.Size(683, 220);
            this.dgvSearchList.TabIndex = 10;
            this.dgvSearchList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchList_CellDoubleClick);
            // 
            // colDevName
            // 
            this.colDevName.HeaderText = "设备名称";
            this.colDevName.Name = "colDevName";
            this.colDevName.ReadOnly = true;
            this.colDevName.Width = 150;
            // 
            // colChannelId
            // 
            this.colChannelId.HeaderText = "通道ID";
            this.colChannelId.Name = "colChannelId";
            this.colChannelId.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "文件名";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Width = 150;
            // 
            // colFileSize
            // 
            this.colFileSize.HeaderText = "文件大小";
            this.colFileSize.Name = "colFileSize";
            this.colFileSize.ReadOnly = true;
            this.colFileSize.Width = 80;
            // 
            // colStartTime
            // 
            this.colStartTime.HeaderText = "开始时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.Width = 150;
            // 
            // colEndTime
            // 
            this.colEndTime.HeaderText = "结束时间";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.Width = 150;
            // 
            // colFileId
            // 
            this.colFileId.HeaderText = "文件ID";
            this.colFileId.Name = "colFileId";
            this.colFileId.ReadOnly = true;
            // 
            // colFilePath
            // 
            this.colFilePath.HeaderText = "文件路径";
            this.colFilePath.Name = "colFilePath";
            this.colFilePath.ReadOnly = true;
            this.colFilePath.Width = 200;
            // 
            // contextMenuStrip_opt
            // 
            this.contextMenuStrip_opt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlay,
            this.tsmiDownload,
            this.tsmiStopDownLoad,
            this.tsmiStartFileUpload,
            this.tsmiStopUpload});
            this.contextMenuStrip_opt.Name = "contextMenuStrip1";
            this.contextMenuStrip_opt.Size = new System.Drawing.Size(181, 136);
            // 
            // tsmiPlay
            // 
            this.tsmiPlay.Name = "tsmiPlay";
            this.tsmiPlay.Size = new System.Drawing.Size(180, 22);
            this.tsmiPlay.Text = "播放";
            this.tsmiPlay.Click += new System.EventHandler(this.tsmiPlay_Click);
            // 
            // tsmiDownload
            // 
            this.tsmiDownload.Name = "tsmiDownload";
            this.tsmiDownload.Size = new System.Drawing.Size(180, 22);
            this.tsmiDownload.Text = "下载";
            this.tsmiDownload.Click += new System.EventHandler(this.tsmiDownload_Click);
            // 
            // tsmiStopDownLoad
            // 
            this.tsmiStopDownLoad.Name = "tsmiStopDownLoad";
            this.tsmiStopDownLoad.Size = new System.Drawing.Size(180, 22);
            this.tsmiStopDownLoad.Text = "停止下载";
            this.tsmiStopDownLoad.Click += new System.EventHandler(this.tsmiStopDownLoad_Click);
            // 
            // tsmiStartFileUpload
            // 
            this.tsmiStartFileUpload.Name = "tsmiStartFileUpload";
            this.tsmiStartFileUpload.Size = new System.Drawing.Size(180, 22);
            this.tsmiStartFileUpload.Text = "文件上传";
            this.tsmiStartFileUpload.Click += new System.EventHandler(this.tsmiStartFileUpload_Click);
            // 
            // tsmiStopUpload
            // 
            this.tsmiStopUpload.Name = "tsmiStopUpload";
            this.tsmiStopUpload.Size = new System.Drawing.Size(180, 22);
            this.tsmiStopUpload.Text = "停止上传";
            this.tsmiStopUpload.Click += new System.EventHandler(this.tsmiStopUpload_Click);
            // 
            // expanSpliteButtom
            // 
            this.expanSpliteButtom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.expanSpliteButtom.BackColor2 = System.Drawing.Color.Empty;
            this.expanSpliteButtom.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSpliteButtom.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSpliteButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expanSpliteButtom.ExpandableControl = this.dgvSearchList;
            this.expanSpliteButtom.ExpandFillColor = System.Drawing.Color.FromArgb(152, 181, 226);
            this.expanSpliteButtom.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expanSpliteButtom.ExpandLineColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSpliteButtom.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSpliteButtom.GripDarkColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSpliteButtom.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSpliteButtom.GripLightColor = System.Drawing.Color.FromArgb(252, 252, 249);
            this.expanSpliteButtom.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.expanSpliteButtom.HotBackColor = System.Drawing.Color.FromArgb(225, 230, 232);
            this.expanSpliteButtom.HotBackColor2 = System.Drawing.Color.Empty;
            this.expanSpliteButtom.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expanSpliteButtom.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expanSpliteButtom.HotExpandFillColor = System.Drawing.Color.FromArgb(152, 181, 226);
            this.expanSpliteButtom.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expanSpliteButtom.HotExpandLineColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSpliteButtom.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSpliteButtom.HotGripDarkColor = System.Drawing.Color.FromArgb(75, 75, 111);
            this.expanSpliteButtom.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expanSpliteButtom.HotGripLightColor = System.Drawing.Color.FromArgb(252, 252, 249);
            this.expanSpliteButtom.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.expanSpliteButtom.Location = new System.Drawing.Point(0, 407);
            this.expanSpliteButtom.Name = "expanSpliteButtom";
            this.expanSpliteButtom.Size = new System.Drawing.Size(683, 6);
            this.expanSpliteButtom.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.expanSpliteButtom.TabIndex = 11;
            this.expanSpliteButtom.TabStop = false;
            // 
            // pnlNemu
            // 
            this.pnlNemu.BackColor = System.Drawing.Color.White;
            this.pnlNemu.Controls.Add(this.picFluent);
            this.pnlNemu.Controls.Add(this.lblPlaySpeed);
            this.pnlNemu.Controls.Add(this.lblRate);
            this.pnlNemu.Controls.Add(this.lblTime);
            this.pnlNemu.Controls.Add(this.lblDuration);
            this.pnlNemu.Controls.Add(this.picStop);
            this.pnlNemu.Controls.Add(this.picFastPlay);
            this.pnlNemu.Controls.Add(this.picSlowPlay);
            this.pnlNemu.Controls.Add(this.picPlay);
            this.pnlNemu.Controls.Add(this.picRecordCapture);
            this.pnlNemu.Controls.Add(this.picPlaybackRecord);
            this.pnlNemu.Controls.Add(this.picSoud);
            this.pnlNemu.Controls.Add(this.label2);
            this.pnlNemu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNemu.Location = new System.Drawing.Point(0, 379);
            this.pnlNemu.Name = "pnlNemu";
            this.pnlNemu.Size = new System.Drawing.Size(683, 28);
            this.pnlNemu.TabIndex = 12;
            // 
            // lblPlaySpeed
            // 
            this.lblPlaySpeed.AutoSize = true;
            this.lblPlaySpeed.Location = new System.Drawing.Point(263, 7);
            this.lblPlaySpeed.Name = "lblPlaySpeed";
            this.lblPlaySpeed.Size = new System.Drawing.Size(0, 12);
            this.lblPlaySpeed.TabIndex = 29;
            // 
            // lblRate
            // 
            this.lblRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(431, 0);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(47, 12);
            this.lblRate.TabIndex = 28;
            this.lblRate.Text = "0  kb/s";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(519, 3);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(63, 14);
            this.lblTime.TabIndex = 22;
            this.lblTime.Text = "00:00:00";
            // 
            // lblDuration
            // 
            this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDuration.AutoSize = true;
            this.lblDuration.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDuration.ForeColor = System.Drawing.Color.Black;
            this.lblDuration.Location = new System.Drawing.Point(606, 3);
            this.lblDuration.Margin = new System.Windows.Forms.Padding(0);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(63, 14);
            this.lblDuration.TabIndex = 23;
            this.lblDuration.Text = "00:00:00";
            // 
            // picStop
            // 
            this.picStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStop.Location = new System.Drawing.Point(78, 1);
            this.picStop.Name = "picStop";
            this.picStop.Size = new System.Drawing.Size(25, 25);
            this.picStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStop.TabIndex = 25;
            this.picStop.TabStop = false;
            this.picStop.Click += new System.EventHandler(this.picStop_Click);
            // 
            // picFastPlay
            // 
            this.picFastPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFastPlay.Location = new System.Drawing.Point(108, 0);
            this.picFastPlay.Name = "picFastPlay";
            this.picFastPlay.Size = new System.Drawing.Size(25, 25);
            this.picFastPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFastPlay.TabIndex = 26;
            this.picFastPlay.TabStop = false;
            this.picFastPlay.Click += new System.EventHandler(this.picFastPlay_Click);
            // 
            // picSlowPlay
            // 
            this.picSlowPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSlowPlay.Location = new System.Drawing.Point(49, 0);
            this.picSlowPlay.Name = "picSlowPlay";
            this.picSlowPlay.Size = new System.Drawing.Size(25, 25);
            this.picSlowPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSlowPlay.TabIndex = 26;
            this.picSlowPlay.TabStop = false;
            this.picSlowPlay.Click += new System.EventHandler(this.picSlowPlay_Click);
            // 
            // picPlay
            // 
            this.picPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPlay.Location = new System.Drawing.Point(19, 1);
            this.picPlay.Name = "picPlay";
            this.picPlay.Size = new System.Drawing.Size(25, 25);
            this.picPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPlay.TabIndex = 26;
            this.picPlay.TabStop = false;
            this.picPlay.Click += new System.EventHandler(this.picPlay_Click);
            // 
            // picRecordCapture
            // 
            this.picRecordCapture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRecordCapture.Location = new System.Drawing.Point(168, 0);
            this.picRecordCapture.Name = "picRecordCapture";
            this.picRecordCapture.Size = new System.Drawing.Size(25, 25);
            this.picRecordCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRecordCapture.TabIndex = 27;
            this.picRecordCapture.TabStop = false;
            this.picRecordCapture.Click += new System.EventHandler(this.picRecordCapture_Click);
            // 
            // picPlaybackRecord
            // 
            this.picPlaybackRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPlaybackRecord.Location = new System.Drawing.Point(199, 0);
            this.picPlaybackRecord.Name = "picPlaybackRecord";
            this.picPlaybackRecord.Size = new System.Drawing.Size(25, 25);
            this.picPlaybackRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPlaybackRecord.TabIndex = 27;
            this.picPlaybackRecord.TabStop = false;
            this.picPlaybackRecord.Click += new System.EventHandler(this.picPlaybackRecord_Click);
            // 
            // picSoud
            // 
            this.picSoud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSoud.Location = new System.Drawing.Point(138, 0);
            this.picSoud.Name = "picSoud";
            this.picSoud.Size = new System.Drawing.Size(25, 25);
            this.picSoud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoud.TabIndex = 27;
            this.picSoud.TabStop = false;
            this.picSoud.Click += new System.EventHandler(this.picSoud_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(591, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 24;
            this.label2.Text = "/";
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.White;
            this.pnlVideo.Controls.Add(this.pnlShowVideo);
            this.pnlVideo.Controls.Add(this.sliderbarPosition);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlVideo.Size = new System.Drawing.Size(683, 379);
            this.pnlVideo.TabIndex = 13;
            // 
            // pnlShowVideo
            // 
            this.pnlShowVideo.BackColor = System.Drawing.Color.Black;
            this.pnlShowVideo.ContextMenuStrip = this.contextMenuStrip_PlayMenu;
            this.pnlShowVideo.Controls.Add(this.loadingView1);
            this.pnlShowVideo.Controls.Add(this.picVideo);
            this.pnlShowVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowVideo.Location = new System.Drawing.Point(3, 1);
            this.pnlShowVideo.Name = "pnlShowVideo";
            this.pnlShowVideo.Size = new System.Drawing.Size(677, 359);
            this.pnlShowVideo.TabIndex = 15;
            this.pnlShowVideo.Resize += new System.EventHandler(this.pnlShowVideo_Resize);
            // 
            // contextMenuStrip_PlayMenu
            // 
            this.contextMenuStrip_PlayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemClose,
            this.tsmiSetScreen,
            this.tsmiFallScreen});
            this.contextMenuStrip_PlayMenu.Name = "contextMenuStrip_PlayMenu";
            this.contextMenuStrip_PlayMenu.Size = new System.Drawing.Size(149, 70);
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemClose.Text = "关闭";
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
            // 
            // tsmiSetScreen
            // 
            this.tsmiSetScreen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFill,
            this.tsmiSorceSize1});
            this.tsmiSetScreen.Name = "tsmiSetScreen";
            this.tsmiSetScreen.Size = new System.Drawing.Size(148, 22);
            this.tsmiSetScreen.Text = "设置屏幕比例";
            // 
            // MenuItemFill
            // 
            this.MenuItemFill.Name = "MenuItemFill";
            this.MenuItemFill.Size = new System.Drawing.Size(124, 22);
            this.MenuItemFill.Text = "填充";
            this.MenuItemFill.Click += new System.EventHandler(this.MenuItemFill_Click);
            // 
            // tsmiSorceSize1
            // 
            this.tsmiSorceSize1.Name = "tsmiSorceSize1";
            this.tsmiSorceSize1.Size = new System.Drawing.Size(124, 22);
            this.tsmiSorceSize1.Text = "原始比列";
            this.tsmiSorceSize1.Click += new System.EventHandler(this.tsmiSorceSize1_Click);
            // 
            // tsmiFallScreen
            // 
            this.tsmiFallScreen.Name = "tsmiFallScreen";
            this.tsmiFallScreen.Size = new System.Drawing.Size(148, 22);
            this.tsmiFallScreen.Text = "全屏";
            this.tsmiFallScreen.Visible = false;
            this.tsmiFallScreen.Click += new System.EventHandler(this.tsmiFallScreen_Click);
            // 
            // picVideo
            // 
            this.picVideo.BackColor = System.Drawing.Color.Black;
            this.picVideo.ContextMenuStrip = this.contextMenuStrip_PlayMenu;
            this.picVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVideo.Location = new System.Drawing.Point(0, 0);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(677, 359);
            this.picVideo.TabIndex = 0;
            this.picVideo.TabStop = false;
            // 
            // loadingView1
            // 
            this.loadingView1.Enabled = false;
            this.loadingView1.Location = new System.Drawing.Point(16, 3);
            this.loadingView1.Name = "loadingView1";
            this.loadingView1.Size = new System.Drawing.Size(59, 59);
            this.loadingView1.TabIndex = 14;
            this.loadingView1.Text = "loadingView1";
            // 
            // sliderbarPosition
            // 
            this.sliderbarPosition.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.sliderbarPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sliderbarPosition.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.sliderbarPosition.Location = new System.Drawing.Point(3, 360);
            this.sliderbarPosition.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.sliderbarPosition.MaxValue = 100;
            this.sliderbarPosition.MinValue = 0;
            this.sliderbarPosition.Name = "sliderbarPosition";
            this.sliderbarPosition.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.sliderbarPosition.ShowValue = false;
            this.sliderbarPosition.Size = new System.Drawing.Size(677, 16);
            this.sliderbarPosition.TabIndex = 7;
            this.sliderbarPosition.Text = "cxFlatSliderBar1";
            this.sliderbarPosition.ThemeColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.sliderbarPosition.Value = 0;
            this.sliderbarPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sliderbarPosition_MouseDown);
            this.sliderbarPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sliderbarPosition_MouseMove);
            this.sliderbarPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderbarPosition_MouseUp);
            // 
            // picFluent
            // 
            this.picFluent.BackColor = System.Drawing.Color.Black;
            this.picFluent.ContextMenuStrip = this.cxFlatContextMenuStripRealTime;
            this.picFluent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFluent.Location = new System.Drawing.Point(230, 0);
            this.picFluent.Name = "picFluent";
            this.picFluent.Size = new System.Drawing.Size(25, 25);
            this.picFluent.TabIndex = 30;
            this.picFluent.TabStop = false;
            this.picFluent.Click += new System.EventHandler(this.picFluent_Click);
            // 
            // cxFlatContextMenuStripRealTime
            // 
            this.cxFlatContextMenuStripRealTime.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.cxFlatContextMenuStripRealTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cxFlatContextMenuStripRealTime.ForeColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.cxFlatContextMenuStripRealTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemRealTime,
            this.tsmitemFluent});
            this.cxFlatContextMenuStripRealTime.Name = "cxFlatContextMenuStrip1";
            this.cxFlatContextMenuStripRealTime.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cxFlatContextMenuStripRealTime.Size = new System.Drawing.Size(145, 58);
            // 
            // tsmitemRealTime
            // 
            this.tsmitemRealTime.Checked = true;
            this.tsmitemRealTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmitemRealTime.ForeColor = System.Drawing.Color.White;
            this.tsmitemRealTime.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmitemRealTime.Name = "tsmitemRealTime";
            this.tsmitemRealTime.Size = new System.Drawing.Size(144, 26);
            this.tsmitemRealTime.Text = "实时性好";
            this.tsmitemRealTime.Click += new System.EventHandler(this.tsmitemRealTime_Click);
            // 
            // tsmitemFluent
            // 
            this.tsmitemFluent.ForeColor = System.Drawing.Color.White;
            this.tsmitemFluent.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsmitemFluent.Name = "tsmitemFluent";
            this.tsmitemFluent.Size = new System.Drawing.Size(144, 26);
            this.tsmitemFluent.Text = "流畅性好";
            this.tsmitemFluent.Click += new System.EventHandler(this.tsmitemFluent_Click);
            // 
            // UC_DevPlayBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.pnlNemu);
            this.Controls.Add(this.expanSpliteButtom);
            this.Controls.Add(this.dgvSearchList);
            this.Controls.Add(this.expanSplit);
            this.Controls.Add(this.pnlGis);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_DevPlayBack";
            this.Size = new System.Drawing.Size(1228, 633);
            this.Load += new System.EventHandler(this.UC_DevPlayBack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchList)).EndInit();
            this.contextMenuStrip_opt.ResumeLayout(false);
            this.pnlNemu.ResumeLayout(false);
            this.pnlNemu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFastPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSlowPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlaybackRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoud)).EndInit();
            this.pnlVideo.ResumeLayout(false);
            this.pnlShowVideo.ResumeLayout(false);
            this.contextMenuStrip_PlayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFluent)).EndInit();
            this.cxFlatContextMenuStripRealTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
