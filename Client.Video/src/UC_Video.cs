/*
 * Hosts a grid of video cells and runs live video, listen and talk sessions for them through the
 * network client, with RealVideoDataPool as the shared record of which camera entry is open, in
 * which cell, and with which play, audio and talk handles. Load creates or adopts the cell window,
 * wires its mouse, drag, resize and swap events, subscribes to the client's callbacks and selects
 * a 9-cell layout. OpenVideo picks a cell, starts the stream, adds a cloned entry to the pool and
 * starts a once-per-second watcher thread, while StopVideo undoes this. Client callbacks and the
 * watcher run off the UI thread and reach the controls through Invoke or the static UISync helper.
 * The context menu is rebuilt for the active cell on each mouse down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Client.Comm;
using Client.Devices.Interface;
using Client.Comm.Model;
using Client.Comm.Language;
using Client.Devices.MCS8.Model;
using static Client.Comm.VideoEnum;
using Client.DataPool;
using Client.Video.UI;
using static Client.Video.UI.Utils;
using System.Threading;
using WinForm.UI.Forms;
using Utils = Client.Comm.Utils;

namespace Client.Video
{
    public partial class UC_Video : UserControl
    {
        /// <summary>
        /// Created in UC_Video_Load, so both FullScreen overloads depend on Load having run before
        /// they are called.
        /// </summary>
        private FullScreen _fullScreenObj = null;
        private bool _isFullScreen = false;

        /// <summary>
        /// The setter copies the value onto the full-screen menu item's check mark, so every
        /// assignment also updates the menu.
        /// </summary>
        private bool isFullScreen
        {
            set
            {
                _isFullScreen = value;
                tsmiFallScreen.Checked = _isFullScreen;
            }
            get
            {
                return _isFullScreen;
            }
        }

        /// <summary>
        /// Keys into IcoList: each layout button has a normal image and an "_over" image, and
        /// SetWinSelect shows the "_over" one on the button that matches the selected window count.
        /// </summary>
        private class IcoKeys
        {
            public const string win1 = "win1";
            public const string win1_over = "win1_over";
            public const string win4 = "win4";
            public const string win4_over = "win4_over";
            public const string win6 = "win6";
            public const string win6_over = "win6_over";
            public const string win8 = "win8";
            public const string win8_over = "win8_over";
            public const string win9 = "win9";
            public const string win9_over = "win9_over";
            public const string win16 = "win16";
            public const string win16_over = "win16_over";
        }
        /// <summary>
        /// Filled by InitImages, one entry per icon file that exists on disk; SetWinSelect reads
        /// from it by IcoKeys key every time the layout changes.
        /// </summary>
        private ImageList IcoList = new ImageList();

        /// <summary>
        /// Taken from DataAccess.INetClient in Load when it has not been set; every start, stop,
        /// capture and redraw call on a stream goes through it, and several methods check it for
        /// null first.
        /// </summary>
        private INetClient INetClient = null;

        /// <summary>
        /// Public so a caller can supply the cell window before Load; Load only builds its own
        /// window when this is still null.
        /// </summary>
        public UCWindow bUCWindow = null;
        /// <summary>
        /// Holds one NodeModeEx per open session and is searched by cell index, by device and
        /// channel (optionally with stream type), or by player handle; listen and talk entries
        /// share it with video entries.
        /// </summary>
        private RealVideoDataPool _bRealVideoDataPool = new RealVideoDataPool();

        /// <summary>
        /// 选择的视频节点
        /// </summary>
        public event SelectViewVideoDelegate OnSelectViewVideo;

        /// <summary>
        /// Handler type for OnSelectViewVideo, which is raised from bUCWindow_OnCellChick with the
        /// entry playing in the clicked cell.
        /// </summary>
        public delegate void SelectViewVideoDelegate(NodeModeEx oNodeModeEx);

        /// <summary>
        /// 可视对讲事件
        /// </summary>
        public event UcVideoMsgDelegate OnUcVideoMsg;

        /// <summary>
        /// Message kinds sent through OnUcVideoMsg by FireBackMsg; the shown callers pass a
        /// DeviceInfoModel for CloseVideo and RequestVideo, the new cell count as an int for
        /// SetWinCount, and null for OpenScreenCapture and OpenScreenCapSet.
        /// </summary>
        public enum MsgType
        {
            none = 0,
            CloseVideo = 1,
            SetWinCount = 2,
            RequestVideo = 3,
            OpenScreenCapture = 4,
            OpenScreenCapSet = 5,
            SetCaptrueConfig = 6
        }
        public delegate void UcVideoMsgDelegate(UC_Video.MsgType bMsgType, object MsgModel);


        /// <summary>
        /// 选择视频窗口数
        /// </summary>
        public event winCountSelectDelegate OnWinCountSelect;

        /// <summary>
        /// Handler type for OnWinCountSelect, raised at the end of every SetWinSelect call with the
        /// requested count.
        /// </summary>
        public delegate void winCountSelectDelegate(int winCount);

        /// <summary>
        /// 鼠标选择视频窗口的事件
        /// </summary>
        public event UCWindow.CellChickDelegate OnCellChick;

        /// <summary>
        /// 视频截图保存的完整文件名称
        /// </summary>
        string _snapPictureFullPath = string.Empty;

        /// <summary>
        /// InitializeComponent must come first because InitLanguage writes Text on the
        /// designer-created items. UISync.Init stores this control in a static field, so each newly
        /// constructed UC_Video becomes the target for every later UISync.Execute call.
        /// </summary>
        public UC_Video()
        {
            InitializeComponent();
            InitLanguage();
            UISync.Init(this);
        }

        /// <summary>
        /// 初始化多语言
        /// </summary>
        public void InitLanguage()
        {
            // Replaces the designer's built-in captions with strings looked up by key; the
            // local-record item's caption is later switched between keys 16068 and 16069 by the
            // mouse-down handler depending on recording state.
            CloseMenuItem.Text = LanguageParse.GetContentByKey("39713");
            CloseMenuItemOther.Text = LanguageParse.GetContentByKey("96060");
            CloseMenuItemAll.Text = LanguageParse.GetContentByKey("96061");
            CloseMenuItemAllOhter.Text = LanguageParse.GetContentByKey("96062");
            MasterStreamMenuItem.Text = LanguageParse.GetContentByKey("16050");
            SubStreamMenuItem.Text = LanguageParse.GetContentByKey("16051");
            tsmiCapturePicture.Text = LanguageParse.GetContentByKey("39009");
            LocalRecordMenuItem.Text = LanguageParse.GetContentByKey("16068");
            tsmiTalk.Text = LanguageParse.GetContentByKey("25023");
            tsmiWindow.Text = LanguageParse.GetContentByKey("16019");
            tsmiSetScreen.Text = LanguageParse.GetContentByKey("39005");
            MenuItemFill.Text = LanguageParse.GetContentByKey("39089");
            tsmiFallScreen.Text = LanguageParse.GetContentByKey("69302");

            // Listen caption; the mouse-down handler also sets this item's check mark, enabled
            // state and visibility each time the menu opens.
            ListenMenuItem.Text = LanguageParse.GetContentByKey("16011");

            // Toolbar button texts serve as tool tips because the buttons display images only.
            tsbtnWin1.Text = LanguageParse.GetContentByKey("16024");
            tsbtnWin4.Text = LanguageParse.GetContentByKey("16025");
            tsbtnWin6.Text = LanguageParse.GetContentByKey("16082");
            tsbtnWin8.Text = LanguageParse.GetContentByKey("16083");
            tsbtnWin9.Text = LanguageParse.GetContentByKey("16026");
            tsbtnWin16.Text = LanguageParse.GetContentByKey("16027");
            tsbtnCappic.Text = LanguageParse.GetContentByKey("16045");
            // The ratio button and the screen-ratio menu share key 39005, and the full-screen
            // button and menu item share 69302.
            tsbtnRatio.Text = LanguageParse.GetContentByKey("39005");
            tsbtnFullScreen.Text = LanguageParse.GetContentByKey("69302");

            tsmiCapPic.Text = LanguageParse.GetContentByKey("10016");
            tsmiDeviceCapPic.Text = LanguageParse.GetContentByKey("33031");

            tsmiFulltoScreen.Text = LanguageParse.GetContentByKey("39503");
            tsmi4w3h.Text = LanguageParse.GetContentByKey("39504");
            tsmi16w9h.Text = LanguageParse.GetContentByKey("39505");

            // Source-size item of the screen-ratio submenu, handled by tsmiSorceSize_Click.
            tsmiSorceSize1.Text = LanguageParse.GetContentByKey("39088");
        }

        private void InitImages()
        {
            // Only the literal "\images\ico\" part has its backslashes changed to the platform
            // separator, because Replace binds tighter than +; the StartupPath part is used
            // unchanged. On Windows a StartupPath of C:\App gives C:\App\images\ico\.
            string imagePath = System.Windows.Forms.Application.StartupPath + "\\images\\ico\\".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string strWin1 = imagePath + "dlg_pane_view_1.jpg";
            // Every icon is optional: when a file is missing nothing is added to IcoList and the
            // button keeps the image loaded from the designer resources.
            if (System.IO.File.Exists(strWin1))
            {
                IcoList.Images.Add(IcoKeys.win1, Image.FromFile(strWin1));
                // The normal image is put on the button at once; the "_over" image loaded next is
                // only stored and shown later by SetWinSelect.
                tsbtnWin1.Image = IcoList.Images[IcoKeys.win1];
            }
            string strWin1Over = imagePath + "dlg_pane_view_over_1.jpg";
            if (System.IO.File.Exists(strWin1Over))
            {
                IcoList.Images.Add(IcoKeys.win1_over, Image.FromFile(strWin1Over));
            }

            string strWin4 = imagePath + "dlg_pane_view_4.jpg";
            if (System.IO.File.Exists(strWin4))
            {
                IcoList.Images.Add(IcoKeys.win4, Image.FromFile(strWin4));
                tsbtnWin4.Image = IcoList.Images[IcoKeys.win4];
            }
            string strWin4Over = imagePath + "dlg_pane_view_over_4.jpg";
            if (System.IO.File.Exists(strWin4Over))
            {
                IcoList.Images.Add(IcoKeys.win4_over, Image.FromFile(strWin4Over));
            }

            string strWin6 = imagePath + "dlg_pane_view_6.jpg";
            if (System.IO.File.Exists(strWin6))
            {
                IcoList.Images.Add(IcoKeys.win6, Image.FromFile(strWin6));
                tsbtnWin6.Image = IcoList.Images[IcoKeys.win6];
            }
            string strWin6Over = imagePath + "dlg_pane_view_over_6.jpg";
            if (System.IO.File.Exists(strWin6Over))
            {
                IcoList.Images.Add(IcoKeys.win6_over, Image.FromFile(strWin6Over));
            }

            string strWin8 = imagePath + "dlg_pane_view_8.jpg";
            if (System.IO.File.Exists(strWin8))
            {
                IcoList.Images.Add(IcoKeys.win8, Image.FromFile(strWin8));
                tsbtnWin8.Image = IcoList.Images[IcoKeys.win8];
            }
            string strWin8Over = imagePath + "dlg_pane_view_over_8.jpg";
            if (System.IO.File.Exists(strWin8Over))
            {
                IcoList.Images.Add(IcoKeys.win8_over, Image.FromFile(strWin8Over));
            }

            string strWin9 = imagePath + "dlg_pane_view_9.jpg";
            if (System.IO.File.Exists(strWin9))
            {
                IcoList.Images.Add(IcoKeys.win9, Image.FromFile(strWin9));
                tsbtnWin9.Image = IcoList.Images[IcoKeys.win9];
            }
            string strWin9Over = imagePath + "dlg_pane_view_over_9.jpg";
            if (System.IO.File.Exists(strWin9Over))
            {
                IcoList.Images.Add(IcoKeys.win9_over, Image.FromFile(strWin9Over));
            }

            string strWin16 = imagePath + "dlg_pane_view_16.jpg";
            if (System.IO.File.Exists(strWin16))
            {
                IcoList.Images.Add(IcoKeys.win16, Image.FromFile(strWin16));
                tsbtnWin16.Image = IcoList.Images[IcoKeys.win16];
            }
            string strWin16Over = imagePath + "dlg_pane_view_over_16.jpg";
            if (System.IO.File.Exists(strWin16Over))
            {
                IcoList.Images.Add(IcoKeys.win16_over, Image.FromFile(strWin16Over));
            }




            // Capture, close-all, full-screen and ratio images go straight onto their buttons and
            // are not stored in IcoList, since SetWinSelect never swaps them.
            string strCapture = imagePath + "dlg_pane_capture.jpg";
            if (System.IO.File.Exists(strCapture))
            {
                tsbtnCappic.Image = Image.FromFile(strCapture);
            }

            string strCloseAll = imagePath + "closeAll.png";
            if (System.IO.File.Exists(strCloseAll))
            {
                tsbtnClolseAll.Image = Image.FromFile(strCloseAll);
            }

            string strFullScreen = imagePath + "dlg_pane_full_screen.jpg";
            if (System.IO.File.Exists(strFullScreen))
            {
                tsbtnFullScreen.Image = Image.FromFile(strFullScreen);
            }
            string strViewMode = imagePath + "dlg_pane_view_mode.jpg";
            if (System.IO.File.Exists(strViewMode))
            {
                tsbtnRatio.Image = Image.FromFile(strViewMode);
            }

        }

        /// <summary>
        /// Replacing the pool after sessions are open makes every lookup in this class stop seeing
        /// the entries held by the earlier pool.
        /// </summary>
        public RealVideoDataPool bRealVideoDataPool
        {
            set { _bRealVideoDataPool = value; }
            get { return _bRealVideoDataPool; }
        }

        /// <summary>
        /// Load runs when the control is first shown; from then on the pool, the watcher and all
        /// menu handlers index into bUCWindow.UcCellArray.
        /// </summary>
        private void UC_Video_Load(object sender, EventArgs e)
        {
            if (bUCWindow == null)
            {
                // A window built here gets the argument 25; a window assigned from outside is used
                // as given.
                bUCWindow = new UCWindow(25);
            }

            // The cell window fills pnlContent and is brought in front of anything else in that
            // panel.
            pnlContent.Controls.Add(bUCWindow);
            bUCWindow.Dock = DockStyle.Fill;
            bUCWindow.BringToFront();
            // These handlers connect cell clicks, right clicks, repaints, cell swaps and drops
            // back into this control.
            bUCWindow.OnCellChick += new UCWindow.CellChickDelegate(bUCWindow_OnCellChick);
            bUCWindow.OnMouseDownEvent += new EventHandler<MouseEventArgs>(bUCWindow_OnMouseDownEvent);
            bUCWindow.OnWindowReSizeEvent += new EventHandler<PaintEventArgs>(bUCWindow_OnWindowReSizeEvent);
            bUCWindow.OnDrawVideo += new UCWindow.DrawVideoDelegate(bUCWindow_OnDrawVideo);
            bUCWindow.OnDragDropEvent += new EventHandler<DragEventArgs>(bUCWindow_OnDragDropEvent);

            if (INetClient == null)
            {
                // Fallback to the shared client; when neither is available no callback is
                // subscribed, so stream-rate, handle-change and vehicle events never reach this
                // control.
                INetClient = DataAccess.INetClient;
            }
            if (INetClient != null)
            {
                //绑定值改变事件
                INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            }
            // Also tells the window to show 9 cells and raises OnWinCountSelect, so subscribers
            // attached before Load receive this initial count.
            SetWinSelect(9); //设置为9窗口
            if (_fullScreenObj == null)
            {
                // The full-screen helper is created once and reused for every enter and exit.
                _fullScreenObj = new FullScreen();
            }
            // Brings the show/hide title caption in line with the window's initial IsShowTitle
            // value.
            UpdateShowHideTitleText();
        }

        void bUCWindow_OnWindowReSizeEvent(object sender, PaintEventArgs e)
        {
            // Delegate BeginInvoke runs FlashWnd on a thread-pool thread, so the paint event
            // returns without waiting for every player to redraw.
            FlashWndDelegate holdWnd = FlashWnd;
            holdWnd.BeginInvoke(null, null);
        }

        private delegate void FlashWndDelegate();
        private void FlashWnd()
        {
            // Asks the client to redraw its last decoded frame into each open video's window after
            // a resize; pool entries whose VideoPlayHandle is zero are skipped.
            foreach (NodeModeEx node in bRealVideoDataPool.GetAllDeviceList())
            {
                if (node.oDeviceInfoModel.VideoPlayHandle != IntPtr.Zero)
                {
                    INetClient.ShowLastVideoPicture(node.oDeviceInfoModel.VideoPlayHandle);
                }
            }
        }

        /// <summary>
        /// 窗口移动改变
        /// </summary>
        /// <param name="SourceCellIndex"></param>
        /// <param name="DestCellIndex"></param>
        void bUCWindow_OnDrawVideo(int SourceCellIndex, int DestCellIndex)
        {
            // Both entries are fetched before either CellIndex is changed, so the destination
            // lookup cannot return the entry that is being moved there. Example: camera A in cell
            // 2 dragged onto camera B in cell 5 leaves A in 5 and B in 2; with cell 5 empty only A
            // moves.
            NodeModeEx oDestCellNodeModeEx = bRealVideoDataPool.GetNodeModeEx(DestCellIndex);
            NodeModeEx sourceNodeModeEx = bRealVideoDataPool.GetNodeModeEx(SourceCellIndex);
            if (sourceNodeModeEx != null)
            {
                // The cell index is kept on both the node and its device model, because some
                // lookups read one and others read the other.
                sourceNodeModeEx.oDeviceInfoModel.CellIndex = DestCellIndex;
                sourceNodeModeEx.CellIndex = DestCellIndex;
            }

            // Both speed labels are cleared; the next stream-rate callback for each camera writes
            // them again at the new position.
            bUCWindow.UcCellArray[DestCellIndex].SetDownloadSpeed("");
            bUCWindow.UcCellArray[SourceCellIndex].SetDownloadSpeed("");
            if (oDestCellNodeModeEx != null)
            {
                oDestCellNodeModeEx.CellIndex = SourceCellIndex;
                oDestCellNodeModeEx.oDeviceInfoModel.CellIndex = SourceCellIndex;
            }
        }

        /// <summary>
        /// 拖拽后，双击打开视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bUCWindow_OnDragDropEvent(object sender, DragEventArgs e)
        {
            // The drag payload is text holding a DeviceInfoModel in JSON; it is used only to find
            // the channel node in the tree pool by device id and channel number.
            object objTreeNodeStr = e.Data.GetData(DataFormats.Text);
            if (objTreeNodeStr != null)
            {
                DeviceInfoModel oDeviceInfoModel = JsonHelper.JsonToObject<DeviceInfoModel>(objTreeNodeStr.ToString());
                if (oDeviceInfoModel != null)
                {
                    NodeModeEx oNodeModeEx = TreeNodeDataPool.GetCameraNodeModeEx(NodeType.NodeType_CHN, oDeviceInfoModel.DeviceId, oDeviceInfoModel.ChannelNum);
                    if (oNodeModeEx != null)
                    {
                        // A drop onto a cell selects that cell before opening, so GetFreeCellIndex
                        // prefers it when idle, and OpenVideo replaces its video when no cell is
                        // free.
                        UCCell bUCCell = sender as UCCell;
                        if (bUCCell != null)
                        {
                            bUCWindow.DrawCurrentSelectMonitor((int)bUCCell.CellIndex);
                        }

                        // Dropped cameras always open with the configured default stream type.
                        OpenVideo(oNodeModeEx, LocalConfig.RunConfig.StreamType);
                    }
                }
            }
        }

        /// <summary>
        /// 触发消息
        /// </summary>
        /// <param name="bMsgType"></param>
        /// <param name="MsgModel"></param>
        private void FireBackMsg(UC_Video.MsgType bMsgType, object MsgModel)
        {
            // With no subscriber the message is dropped.
            if (this.OnUcVideoMsg != null)
            {
                this.OnUcVideoMsg(bMsgType, MsgModel);
            }
        }

        /// <summary>
        /// Runs on whatever thread the client raises its callback from; only the stream-rate and
        /// vehicle branches touch controls, and each marshals to the UI thread itself.
        /// </summary>
        private void INetClient_OnEventCBCallBack(Int32 llUserData, EventCallBackModel oEventCallBackModel)
        {
            DeviceInfoModel oDeviceInfoModel;
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.EventCallBackModelType_ErrorInfo:
                    {
                        try
                        {
                            // A handle-change notice carries an UpdatePlayerIdModel: the entry
                            // still holding the old player handle takes the new one, so later
                            // stop, capture and redraw calls use it; errors are only logged.
                            if (oEventCallBackModel.ModelEx != null)
                            {
                                UpdatePlayerIdModel oUpdatePlayerIdModel = oEventCallBackModel.ModelEx as UpdatePlayerIdModel;
                                if (oUpdatePlayerIdModel != null)
                                {
                                    NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeExByPlayerId(oUpdatePlayerIdModel.oldPlayerId);
                                    if (oNodeModeEx != null)
                                    {
                                        oNodeModeEx.oDeviceInfoModel.VideoPlayHandle = oUpdatePlayerIdModel.newPlayerId;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteErrorLog(ex.Message);
                        }
                    }
                    break;
                case EventCallBackModelType.EventCallBackModelType_RelativeDeviceStreamRate:
                    // UpdateRate moves itself to the UI thread before touching any cell.
                    UpdateRate(oEventCallBackModel);
                    break;
                case EventCallBackModelType.EventCallBackModelType_VideoAreaVehicle:
                    if (oEventCallBackModel.GPSVehicleModel != null)
                    {
                        // The vehicle model's Ex field carries the device model whose cell index
                        // says which cell's local recording to stop; the stop is posted through
                        // UISync because it touches the cell control.
                        oDeviceInfoModel = oEventCallBackModel.GPSVehicleModel.Ex as DeviceInfoModel;
                        if (oDeviceInfoModel != null)
                        {
                            Client.Comm.UISync.Execute(() =>
                            {
                                StopLocalRecord(oDeviceInfoModel.CellIndex, oDeviceInfoModel);
                            });
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 显示视频子母码流
        /// </summary>
        /// <param name="oEventCallBackModel"></param>
        delegate void UpdateRateDelegate(EventCallBackModel oEventCallBackModel);
        /// <summary>
        /// Called from the client's callback thread; Invoke blocks that thread until the UI-thread
        /// pass of this same method has finished.
        /// </summary>
        private void UpdateRate(EventCallBackModel oEventCallBackModel)
        {
            if (this.InvokeRequired)
            {
                UpdateRateDelegate holdUpdateRate = new UpdateRateDelegate(UpdateRate);
                this.Invoke(holdUpdateRate, oEventCallBackModel);
            }
            else
            {
                // Speed, display size and auto-record updates happen only for models whose
                // CurePlayType is PlayType_Vod.
                if (oEventCallBackModel.GPSVehicleModel != null && oEventCallBackModel.GPSVehicleModel.Ex != null)
                {
                    DeviceInfoModel oDeviceInfoModel = oEventCallBackModel.GPSVehicleModel.Ex as DeviceInfoModel;
                    if (oDeviceInfoModel != null && oDeviceInfoModel.CurePlayType == PlayType.PlayType_Vod)
                    {
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            int imaxRate = 0;
                            // ModelEx holds the rate as text; a value that does not parse leaves
                            // 0. Example: "512" is shown as "512 kb/s".
                            int.TryParse(oEventCallBackModel.ModelEx.ToString(), out imaxRate);
                            // The index is range-checked because the callback's model may carry a
                            // cell index outside the array, such as a negative one.
                            int cellIndex = oDeviceInfoModel.CellIndex;

                            if (cellIndex >= 0 && cellIndex < bUCWindow.UcCellArray.Length)
                            {
                                bUCWindow.UcCellArray[cellIndex].SetDownloadSpeed(imaxRate.ToString() + " kb/s");

                                //通过视频判断宽高比还是全屏显示(国标实况传的imaxRate等于0)
                                if (LocalConfig.RunConfig.isRealVideoSize != bUCWindow.UcCellArray[cellIndex].isRealVideoSize)
                                {
                                    // A user's explicit Fill or Source Size choice
                                    // (isUserFullWindows) wins over the configured size; StopVideo
                                    // clears that choice.
                                    if (!bUCWindow.UcCellArray[cellIndex].isUserFullWindows)
                                    {
                                        SetDisplaySize(cellIndex, false);
                                    }
                                }

                                //调用自动录像（这里不能使用oDeviceInfoModel的数据，是因为oDeviceInfoModel的数据在动态变化，传的是引用。）
                                if (LocalConfig.RunConfig.AutoRecord && !bUCWindow.UcCellArray[cellIndex].isLocalRecording && !bUCWindow.UcCellArray[cellIndex].isUserSetRecord)
                                {
                                    // Auto recording is retried on each rate update until it runs;
                                    // it skips cells already recording or set by hand from the
                                    // menu, and LocalRecord skips cells with isStopAutoRecord set.
                                    LocalRecord(cellIndex);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void MasterStreamMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the active cell's stream in place: the pool entry and cell stay the same
            // and only the client stream and its handle are replaced.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                // realClose is set only for the duration of the client stop call and cleared again
                // before the restart.
                oNodeModeEx.oDeviceInfoModel.realClose = true;
                // The client's StopVideo is called directly rather than this class's StopVideo, so
                // listening, recording, the cell status and the pool entry are left as they are.
                INetClient.StopVideo(oNodeModeEx.oDeviceInfoModel.VideoPlayHandle);
                oNodeModeEx.oDeviceInfoModel.realClose = false;

                oNodeModeEx.oDeviceInfoModel.nStreamType = StreamType.StreamType_MainStream;
                // ModelEx is cleared before the restart, as OpenVideo also does before StartVideo.
                oNodeModeEx.oDeviceInfoModel.ModelEx = null;

                IntPtr intPtr = INetClient.StartVideo(oNodeModeEx.oDeviceInfoModel);
                oNodeModeEx.oDeviceInfoModel.VideoPlayHandle = intPtr;
                isFullScreen = true;

                // Subscribers receive the device model with its new stream type and handle.
                FireBackMsg(UC_Video.MsgType.RequestVideo, oNodeModeEx.oDeviceInfoModel);
            }
        }

        private void SubStreamMenuItem_Click(object sender, EventArgs e)
        {
            // Same restart as the main-stream handler, with the stream type set to sub stream.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                oNodeModeEx.oDeviceInfoModel.realClose = true;
                INetClient.StopVideo(oNodeModeEx.oDeviceInfoModel.VideoPlayHandle);

                oNodeModeEx.oDeviceInfoModel.nStreamType = StreamType.StreamType_SubStream;
                oNodeModeEx.oDeviceInfoModel.ModelEx = null;

                oNodeModeEx.oDeviceInfoModel.realClose = false;
                IntPtr intPtr = INetClient.StartVideo(oNodeModeEx.oDeviceInfoModel);
                oNodeModeEx.oDeviceInfoModel.VideoPlayHandle = intPtr;

                FireBackMsg(UC_Video.MsgType.RequestVideo, oNodeModeEx.oDeviceInfoModel);
            }
        }


        void bUCWindow_OnMouseDownEvent(object sender, MouseEventArgs e)
        {
            // Rebuilds the context menu for the active cell each time a cell is right-clicked,
            // before the menu is shown.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null) //有视频
            {
                CloseMenuItem.Enabled = true;
                tsmiCapturePicture.Enabled = true;
                ListenMenuItem.Enabled = true;
                // Only the item that switches away from the current stream type is enabled.
                if (oNodeModeEx.oDeviceInfoModel.nStreamType == StreamType.StreamType_MainStream)
                {
                    MasterStreamMenuItem.Enabled = false;
                    SubStreamMenuItem.Enabled = true;
                }
                else
                {
                    MasterStreamMenuItem.Enabled = true;
                    SubStreamMenuItem.Enabled = false;
                }

                //监听
                if (oNodeModeEx.oDeviceInfoModel.AudioPlayHandle != IntPtr.Zero && Utils.cureAudioDevId == oNodeModeEx.oDeviceInfoModel.DeviceId)
                {
                    ListenMenuItem.Checked = true;
                }
                else
                {
                    ListenMenuItem.Checked = false;
                }

                //对讲
                if (oNodeModeEx.oDeviceInfoModel.TalkPlayHandle != IntPtr.Zero)
                {
                    tsmiTalk.Checked = true;
                }
                else
                {
                    tsmiTalk.Checked = false;
                }
                //录像
                if (oNodeModeEx.oDeviceInfoModel.LocalRecordHadle > 0)
                {
                    LocalRecordMenuItem.Checked = true;
                    LocalRecordMenuItem.Text = LanguageParse.GetContentByKey("16069");
                }
                else
                {
                    LocalRecordMenuItem.Checked = false;
                    LocalRecordMenuItem.Text = LanguageParse.GetContentByKey("16068");
                }

            }
            else
            {
                // With no video in the active cell, the close, stream, capture and listen items
                // are disabled.
                CloseMenuItem.Enabled = false;
                MasterStreamMenuItem.Enabled = false;
                SubStreamMenuItem.Enabled = false;
                tsmiCapturePicture.Enabled = false;
                ListenMenuItem.Enabled = false;
            }
            // These two items are hidden on every showing, whatever state was computed above.
            ListenMenuItem.Visible = false;
            LocalRecordMenuItem.Visible = false;
            // A direct cast: sender must be a UCCell or null, otherwise the cast throws.
            UCCell UCCell = (UCCell)sender;
            if (UCCell != null)
            {
                // The menu opens at the mouse position relative to the clicked cell.
                contextMenuStrip1.Show(UCCell, new System.Drawing.Point(e.X, e.Y));
            }
        }


        #region *开启/停止视频              *
        /// <summary>
        /// 开启视频
        /// </summary>
        /// <param name="_oNodeModeEx">结点信息</param>
        /// <param name="bStreamType">码流类型</param>
        public string OpenVideo(NodeModeEx _oNodeModeEx, StreamType bStreamType)
        {
            // _oNodeModeEx itself must not be null because it is dereferenced before any check;
            // nothing happens without a client or a device model.
            if (INetClient != null && _oNodeModeEx.oDeviceInfoModel != null)
            {
                //检查是不是已经开启了视频
                bool isHaveOpened = false;
                // The duplicate check matches device, channel and stream type, so the same camera
                // on another stream type counts as a new video.
                NodeModeEx oCurNodeModeEx = bRealVideoDataPool.GetNodeModeEx(_oNodeModeEx.oDeviceInfoModel.DeviceId, _oNodeModeEx.oDeviceInfoModel.ChannelNum, bStreamType);
                if (oCurNodeModeEx != null)
                {
                    isHaveOpened = true;
                }


                // An existing entry with a negative CellIndex holds no cell and does not block
                // opening.
                if (isHaveOpened == false || (isHaveOpened && oCurNodeModeEx.CellIndex < 0))
                {
                    // Clones of the node and of its device model are the objects that get a cell,
                    // handles and a stream type, and the clone is what goes into the cell and the
                    // pool.
                    NodeModeEx oNodeModeEx = _oNodeModeEx.Clone() as NodeModeEx;
                    oNodeModeEx.oDeviceInfoModel = _oNodeModeEx.oDeviceInfoModel.Clone() as DeviceInfoModel;
                    //找一个空闲的cell
                    int cellIndex = GetFreeCellIndex();
                    //如果没有空闲的cell,就打开当前cell
                    if (cellIndex == -1)
                    {
                        // With no idle cell the active cell's video is stopped and reused.
                        // Example: all 9 shown cells playing and cell 3 active means cell 3 is
                        // closed and receives the new camera.
                        cellIndex = CureCellIndex;
                        StopVideo(cellIndex);

                    }
                    oNodeModeEx.oDeviceInfoModel.CellIndex = cellIndex;
                    oNodeModeEx.CellIndex = cellIndex;
                    // The decoder draws into the cell's picture box, whose handle is fetched here.
                    oNodeModeEx.oDeviceInfoModel.WinHandle = GetWinHanle(cellIndex);
                    bUCWindow.UcCellArray[cellIndex].oNodeModeEx = oNodeModeEx;

                    oNodeModeEx.oDeviceInfoModel.nStreamType = bStreamType;
                    oNodeModeEx.oDeviceInfoModel.isVideoFUNRealDecCB = false;
                    // The cell shows connecting before StartVideo and is switched to the error
                    // state when the client returns a zero handle.
                    SetWinCellStatus(cellIndex, CellStatus.CellStatus_Connecting);
                    oNodeModeEx.oDeviceInfoModel.ModelEx = null;
                    bUCWindow.UcCellArray[cellIndex].isRealVideoSize = false;
                    IntPtr intPtr = INetClient.StartVideo(oNodeModeEx.oDeviceInfoModel);
                    oNodeModeEx.oDeviceInfoModel.VideoPlayHandle = intPtr;
                    // The watcher thread measures viewing time from this moment.
                    oNodeModeEx.StartRealVideoTime = DateTime.Now;
                    //添加到数据池中
                    bRealVideoDataPool.Add(oNodeModeEx);
                    // Starts the watcher thread only on the first open; later calls find it
                    // already running.
                    start();
                    if (intPtr == IntPtr.Zero)
                    {
                        SetWinCellStatus(cellIndex, CellStatus.CellStatus_Error);
                    }
                    // Cell title format is device name followed by the device id in brackets.
                    SetWinCellTitle(oNodeModeEx.oDvsModel.szName + "[" + oNodeModeEx.oDeviceInfoModel.DeviceId + "]", cellIndex);
                }
                else
                {
                    // For a duplicate the user gets a notification with the device name, channel
                    // number and the text for key 21000, posted through UISync.
                    Client.Comm.UISync.Execute(() =>
                    {
                        string oStr = LanguageParse.GetContentByKey("21000");
                        NotifyWindow bNotifyWindow = new NotifyWindow("【" + _oNodeModeEx.oDvsModel.szName + "--" + _oNodeModeEx.oDvsModel.ucChanNum.ToString() + "】\n" + oStr);
                        bNotifyWindow.SetDimensions(220, 80);
                        bNotifyWindow.Notify(this);
                    });
                }
            }
            // Always returns an empty string; failures are shown on the cell instead.
            return "";
        }

        /// <summary>
        /// 停止视频
        /// </summary>
        public ErrorInfo StopVideo(int cellIndex)
        {
            //设置视频放大为填充
            bUCWindow.UcCellArray[cellIndex].isUserFullWindows = false;

            //设置为用户录像为无人工干预
            bUCWindow.UcCellArray[cellIndex].isUserSetRecord = false;

            // The user's fill and manual-record choices for this cell are cleared before anything
            // else; the result stays at ErrorInfo's default value when no entry is pooled for the
            // cell or there is no client.
            ErrorInfo bVideoStream_Play_Error_MSG = default(ErrorInfo);
            NodeModeEx _oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(cellIndex);
            if (_oNodeModeEx != null && INetClient != null)
            {
                // Channel and server code fall back to empty strings when the entry has no device
                // model.
                string ChannelNum = "";
                string ServerCode = "";
                if (_oNodeModeEx.oDeviceInfoModel != null)
                {
                    ChannelNum = _oNodeModeEx.oDeviceInfoModel.ChannelNum;
                    ServerCode = _oNodeModeEx.oDeviceInfoModel.ServerCode;
                }

                //停止监听
                INetClient.StopListenIn(_oNodeModeEx.oDvsModel.szIDNO, ChannelNum, ServerCode);
                // Listening for the cell stops before the video, and the listen check mark is
                // cleared.
                ListenMenuItem.Checked = false;

                //停止录像
                StopLocalRecord(cellIndex, _oNodeModeEx.oDeviceInfoModel);

                // The cell and pool are cleared only when the client reports success; on failure
                // the entry stays pooled and the cell keeps its status.
                bVideoStream_Play_Error_MSG = INetClient.StopVideo(_oNodeModeEx.oDeviceInfoModel.VideoPlayHandle);
                if (bVideoStream_Play_Error_MSG == ErrorInfo.isSuccess)
                {
                    // CellStatus_CanNotConnected is the idle state that GetFreeCellIndex looks
                    // for.
                    bUCWindow.UcCellArray[cellIndex].CellStatus = CellStatus.CellStatus_CanNotConnected;
                    bUCWindow.UcCellArray[cellIndex].Refresh();
                    //从数据池中删除
                    bRealVideoDataPool.Remove(cellIndex);
                    bUCWindow.UcCellArray[cellIndex].oNodeModeEx = null;
                    bUCWindow.UcCellArray[cellIndex].SetDownloadSpeed("");
                    var oTreeNode = _oNodeModeEx.TreeNode;
                    // Subscribers receive the closed device model.
                    FireBackMsg(UC_Video.MsgType.CloseVideo, _oNodeModeEx.oDeviceInfoModel);
                }
            }
            // The title is cleared whether or not anything was stopped.
            SetWinCellTitle("", cellIndex);
            return bVideoStream_Play_Error_MSG;
        }

        #endregion*开启/停止视频              *


        #region *监听                       *

        private void ListenMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles by the check mark set when the menu was opened: unchecked opens listening,
            // checked closes it and clears the current sound device.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                if (ListenMenuItem.Checked == false)
                {
                    oNodeModeEx.oDeviceInfoModel.isPlayAudio = true;
                    OpenListenIn(oNodeModeEx);
                }
                else
                {
                    StopListenIn(oNodeModeEx, true);
                }
            }
        }

        /// <summary>
        /// 开启监听
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public void OpenListenIn(NodeModeEx oNodeModeEx)
        {
            // flag remembers whether the given node still needs adding to the pool; it turns false
            // when an entry for the same device and channel, of any stream type, is already
            // pooled, and that entry is then used.
            bool flag = true;
            if (oNodeModeEx.oDeviceInfoModel == null) return;

            NodeModeEx oCurNodeModeEx = bRealVideoDataPool.GetNodeModeEx(oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum);
            if (oCurNodeModeEx != null)
            {
                oNodeModeEx = oCurNodeModeEx;
                flag = false;
            }
            //检查是不是已经开启了监听，如果没有开启，就开启
            if (oNodeModeEx.oDeviceInfoModel.AudioPlayHandle != IntPtr.Zero)
            {
                // With audio already running, this device only becomes the current sound device.
                Utils.cureAudioDevId = oNodeModeEx.oDeviceInfoModel.DeviceId;
            }
            else
            {
                //监听数据流
                oNodeModeEx.oDeviceInfoModel.nStreamType = StreamType.StreamType_Audio;
                // The chosen entry's nStreamType is set to audio before the client call, whether
                // or not that entry also shows video.
                IntPtr intPtr = INetClient.StartListenIn(oNodeModeEx.oDeviceInfoModel);
                oNodeModeEx.oDeviceInfoModel.AudioPlayHandle = intPtr;
                if (flag)
                {
                    //添加到数据池中
                    bRealVideoDataPool.Add(oNodeModeEx);
                }
            }
        }

        /// <summary>
        /// 关闭监听
        /// </summary>
        public void StopListenIn(NodeModeEx oNodeModeEx, bool isCloseSound)
        {
            // isCloseSound false keeps the audio when this device is the current sound device;
            // true stops it and clears the current device.
            if (oNodeModeEx.oDeviceInfoModel == null) return;
            //检查是不是已经开启了监听，如果已经开启了，就停止
            if (oNodeModeEx.oDeviceInfoModel.AudioPlayHandle != IntPtr.Zero)
            {
                if (!isCloseSound && Utils.cureAudioDevId == oNodeModeEx.oDeviceInfoModel.DeviceId)  //当前播放的声音为本视频的声音，不停止
                {
                    return;
                }

                if (isCloseSound && Utils.cureAudioDevId == oNodeModeEx.oDeviceInfoModel.DeviceId)  //当关闭声音的时候，需要把当前播放的声音清除
                {
                    Utils.cureAudioDevId = "";
                }

                //如果本地正在录像，直接返回
                if (oNodeModeEx.oDeviceInfoModel.LocalRecordHadle > 0)
                {
                    return;
                }

                string ChannelNum = "";
                string ServerCode = "";
                if (oNodeModeEx.oDeviceInfoModel != null)
                {
                    ChannelNum = oNodeModeEx.oDeviceInfoModel.ChannelNum;
                    ServerCode = oNodeModeEx.oDeviceInfoModel.ServerCode;
                }
                // The handle is zeroed whatever the client returns.
                ErrorInfo error = INetClient.StopListenIn(oNodeModeEx.oDvsModel.szIDNO, ChannelNum, ServerCode);
                oNodeModeEx.oDeviceInfoModel.AudioPlayHandle = IntPtr.Zero;

                // The pool entry is removed only when video, talk and audio handles are all zero.
                // Example: an entry still showing video keeps its place after listening stops.
                NodeModeEx oCurNodeModeEx = bRealVideoDataPool.GetNodeModeEx(oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum);
                if (oCurNodeModeEx != null)
                {
                    if (oCurNodeModeEx.oDeviceInfoModel != null && oCurNodeModeEx.oDeviceInfoModel.VideoPlayHandle == IntPtr.Zero && oCurNodeModeEx.oDeviceInfoModel.TalkPlayHandle == IntPtr.Zero && oCurNodeModeEx.oDeviceInfoModel.AudioPlayHandle == IntPtr.Zero)
                    {
                        //从数据池中删除
                        bRealVideoDataPool.Remove(oCurNodeModeEx);
                    }
                }
            }
        }

        #endregion*监听                       *


        #region *对讲                       *

        /// <summary>
        /// 对讲
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiTalk_Click(object sender, EventArgs e)
        {
            // Toggles by the talk handle of the active cell's entry; a non-empty text from
            // OpenTalk is shown in a warning dialog.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                //检查是不是已经开启了对讲，如果没有开启，就开启
                if (oNodeModeEx.oDeviceInfoModel.TalkPlayHandle == IntPtr.Zero)
                {
                    string info = OpenTalk(oNodeModeEx);
                    if (info != "")
                    {
                        DialogForm.Show(info, "", MessageFormIcon.Warning, MessageFormButtons.OK);
                    }
                }
                else
                {
                    StopTalk(oNodeModeEx);
                }
            }
        }

        public string OpenTalk(NodeModeEx oNodeModeEx)
        {
            // A missing device model returns an empty string, which the caller treats as success.
            if (oNodeModeEx.oDeviceInfoModel == null) return "";

            bool flag = true;
            // As in OpenListenIn, an entry already pooled for the device and channel is used
            // instead of the given node.
            NodeModeEx oCurNodeModeEx = bRealVideoDataPool.GetNodeModeEx(oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum);
            if (oCurNodeModeEx != null)
            {
                oNodeModeEx = oCurNodeModeEx;
                flag = false;
            }
            //检查是不是已经开启了对讲，如果已经开启了，就停止
            if (oNodeModeEx.oDeviceInfoModel.TalkPlayHandle != IntPtr.Zero)
            {
                StopTalk(oNodeModeEx);
            }
            //停止所有声音
            StopAudio();
            IntPtr intPtr = INetClient.StartTalk(oNodeModeEx.oDeviceInfoModel);
            if (intPtr == IntPtr.Zero)
            {
                // On failure the text for key 21002 is returned and no handle is stored or entry
                // added.
                return LanguageParse.GetContentByKey("21002");
            }
            oNodeModeEx.oDeviceInfoModel.TalkPlayHandle = intPtr;
            if (flag)
            {
                //添加到数据池中
                bRealVideoDataPool.Add(oNodeModeEx);
            }
            return "";
        }

        /// <summary>
        /// 关闭对讲
        /// </summary>
        public void StopTalk(NodeModeEx oNodeModeEx)
        {
            // Stops talk only when a handle exists, then zeroes it; the model must not be null,
            // since the pool lookup below reads it.
            if (oNodeModeEx.oDeviceInfoModel != null)
            {
                if (oNodeModeEx.oDeviceInfoModel.TalkPlayHandle != IntPtr.Zero)
                {
                    INetClient.StopTalk(oNodeModeEx.oDeviceInfoModel.TalkPlayHandle);
                    oNodeModeEx.oDeviceInfoModel.TalkPlayHandle = IntPtr.Zero;
                }
            }

            NodeModeEx oCurNodeModeEx = bRealVideoDataPool.GetNodeModeEx(oNodeModeEx.oDeviceInfoModel.DeviceId, oNodeModeEx.oDeviceInfoModel.ChannelNum);
            if (oCurNodeModeEx != null)
            {
                // Same cleanup rule as StopListenIn: the entry leaves the pool only when all three
                // handles are zero.
                if (oCurNodeModeEx.oDeviceInfoModel != null && oCurNodeModeEx.oDeviceInfoModel.VideoPlayHandle == IntPtr.Zero && oCurNodeModeEx.oDeviceInfoModel.TalkPlayHandle == IntPtr.Zero && oCurNodeModeEx.oDeviceInfoModel.AudioPlayHandle == IntPtr.Zero)
                {
                    //从数据池中删除
                    bRealVideoDataPool.Remove(oCurNodeModeEx);
                }
            }
        }

        public void StopAudio()
        {
            // Entries can leave the pool during this loop, since StopListenIn and StopTalk remove
            // those with no handles left; listening on a recording entry stays open because
            // StopListenIn returns early.
            foreach (NodeModeEx node in bRealVideoDataPool.GetAllDeviceList())
            {
                if (node.oDeviceInfoModel.AudioPlayHandle != IntPtr.Zero)
                {
                    StopListenIn(node, true);
                }
                if (node.oDeviceInfoModel.TalkPlayHandle != IntPtr.Zero)
                {
                    StopTalk(node);
                }
            }
        }
        #endregion*对讲                       *


        /// <summary>
        /// 单机视频窗口
        /// </summary>
        /// <param name="CellIndex"></param>
        void bUCWindow_OnCellChick(int CellIndex, UCWindow _UCWindow)
        {
            // OnSelectViewVideo fires only when the active cell has video; OnCellChick is
            // forwarded for every click with the index and window.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                //触发一个事件
                if (OnSelectViewVideo != null)
                {
                    OnSelectViewVideo(oNodeModeEx);
                }
            }

            if(OnCellChick!=null)
            {
                OnCellChick(CellIndex, _UCWindow);
            }
        }

        /// <summary>
        /// 设置窗体的风格
        /// </summary>
        /// <param name="bWindowStyle"></param>
        public void SetWindowStyle(WindowStyle bWindowStyle)
        {
            // Has no effect before a cell window exists.
            if (bUCWindow != null)
            {
                bUCWindow.WindowStyle = bWindowStyle;
            }
        }

        /// <summary>
        /// 当前活动CellIndex
        /// </summary>
        public int CureCellIndex
        {
            get
            {
                // Asks the cell window, so it needs bUCWindow to exist.
                return bUCWindow.GetActiveWindow();
            }
        }

        /// <summary>
        /// 获取空闲的CellIndex,如果没有，就返回-1
        /// </summary>
        /// <returns></returns>
        public int GetFreeCellIndex()
        {
            //如果当前Cell是空闲的，就返回
            if (bUCWindow.UcCellArray[CureCellIndex].CellStatus == CellStatus.CellStatus_CanNotConnected)
            {
                // An idle active cell is preferred over any other.
                return CureCellIndex;
            }

            //如果当前Cell不是空闲的，就找第一个空闲的
            int cellIndex = -1;

            // Otherwise the first idle cell in array order is selected; if it lies beyond the
            // shown layout, the layout grows to index+1 cells unless that reaches GetMaxVideoNum.
            // Example: 4 shown and cells 0 to 3 busy gives cell 4, a 5-cell layout, a SetWinCount
            // message of 5, and SetWinSelect(5), which marks the 6-window button.
            foreach (UCCell UCCell in bUCWindow.UcCellArray)
            {
                if (UCCell.CellStatus == CellStatus.CellStatus_CanNotConnected)
                {
                    cellIndex = UCCell.CellIndex;

                    bUCWindow.DrawCurrentSelectMonitor(cellIndex);

                    if (cellIndex < bUCWindow.GetDisplayNumber())
                        break;
                    int selectNumber = cellIndex + 1;

                    // At the maximum the layout is not changed, but the hidden cell's index is
                    // still returned.
                    if (selectNumber >= bUCWindow.GetMaxVideoNum)
                        break;

                    //设置显示
                    bUCWindow.SetDisplayMonitor((short)selectNumber);
                    FireBackMsg(UC_Video.MsgType.SetWinCount, selectNumber);

                    //切换菜单选择
                    SetWinSelect(selectNumber);
                    break;
                }
            }
            // Returns -1 only when no cell in the array is idle.
            return cellIndex;
        }

        /// <summary>
        /// 设置指定窗口的状态
        /// </summary>
        /// <param name="cellIndex"></param>
        public void SetWinCellStatus(int cellIndex, CellStatus CellStatus)
        {
            // The not-activated label is shown only for CellStatus_NotActivation and hidden for
            // every other status, so reopening a cell hides an earlier notice.
            bUCWindow.UcCellArray[cellIndex].CellStatus = CellStatus;
            if (CellStatus == CellStatus.CellStatus_NotActivation)
            {
                bUCWindow.UcCellArray[cellIndex].lblNotActivation.Visible = true;
            }
            else
            {
                bUCWindow.UcCellArray[cellIndex].lblNotActivation.Visible = false;
            }
        }

        /// <summary>
        /// 设置指定窗口的Title
        /// </summary>
        /// <param name="title"></param>
        /// <param name="cellIndex"></param>
        public void SetWinCellTitle(string title, int cellIndex)
        {
            // Cell index must be within UcCellArray; there is no range check.
            bUCWindow.UcCellArray[cellIndex].SetTitle(title);
        }

        /// <summary>
        /// 获取显示窗体句柄
        /// </summary>
        /// <returns></returns>
        public IntPtr GetWinHanle(int cellIndex)
        {
            // Reading Handle creates the picture box's window handle if it has not been created
            // yet; a null cell returns a zero handle.
            IntPtr WinHanle = new IntPtr(0);
            UCCell UCCell = bUCWindow.UcCellArray[cellIndex];
            if (UCCell != null)
            {
                WinHanle = UCCell.picBack.Handle;
            }
            return WinHanle;
        }

        /// <summary>
        /// 关闭视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the active cell through the full StopVideo path.
            StopVideo(CureCellIndex);
        }

        #region *视频操作                   *

        /// <summary>
        /// 截图
        /// </summary>
        private void tsmiCapturePicture_Click(object sender, EventArgs e)
        {
            // Captures the active cell's current frame through the client into a per-day folder.
            NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(CureCellIndex);
            if (oNodeModeEx != null)
            {
                if (INetClient != null)
                {
                    // Path shape: DevSourcePath\<yyyyMMdd>\images\<device IDNO>; the folder is
                    // created on first use, with backslashes written directly.
                    string snapPicturePath = LocalConfig.RunConfig.DevSourcePath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\images\\" + oNodeModeEx.oDvsModel.szIDNO;
                    if (!System.IO.Directory.Exists(snapPicturePath))
                    {
                        System.IO.Directory.CreateDirectory(snapPicturePath);
                    }

                    string indexFileName = Utils.GetRecordFileName(oNodeModeEx.oDeviceInfoModel.CameraId, "jpg");
                    string snapPictureFullPath = snapPicturePath + @"\" + indexFileName;
                    // The file name comes from Utils.GetRecordFileName with the camera id and a
                    // jpg extension.
                    bool isSuccess = INetClient.CapturePicture(snapPictureFullPath, oNodeModeEx.oDeviceInfoModel.VideoPlayHandle);
                    if (isSuccess)
                    {
                        // A notification is shown only when the client reports success.
                        ShowFileMsg(snapPictureFullPath, false);
                    }
                }
            }
        }

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        public void StopAllVideo()
        {
            // Each pooled entry is stopped at its own CellIndex; entries whose stop fails stay in
            // the pool.
            List<NodeModeEx> canStopList = bRealVideoDataPool.GetAllDeviceList();
            if (canStopList != null)
            {
                foreach (NodeModeEx node in canStopList)
                {
                    StopVideo(node.CellIndex);
                }
            }
        }

        private void CloseMenuItemAll_Click(object sender, EventArgs e)
        {
            StopAllVideo();
        }

        private void CloseMenuItemAllOhter_Click(object sender, EventArgs e)
        {
            List<NodeModeEx> canStopList = bRealVideoDataPool.GetAllDeviceList();
            if (canStopList != null)
            {
                foreach (NodeModeEx node in canStopList)
                {
                    // Everything except the active cell is closed.
                    if (node.CellIndex != CureCellIndex)
                    {
                        StopVideo(node.CellIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the capture split button's first item; its body is empty.
        /// </summary>
        private void tsmiCapPic_Click(object sender, EventArgs e)
        {

        }

        private void tsmiDeviceCapPic_Click(object sender, EventArgs e)
        {

        }

        public void ShowFileMsg(string picFullPath, bool isRecord)
        {
            // The path is kept in a field shared by both click handlers, so a newer notification
            // replaces it and an older notification's buttons act on the newest file.
            _snapPictureFullPath = picFullPath;
            string Info = LanguageParse.GetContentByKey("24010");
            // isRecord picks key 27066 instead of 24010 for the notification caption.
            if (isRecord == true)
            {
                Info = LanguageParse.GetContentByKey("27066");
            }
            NotifyWindow snapNotifyWindow = new NotifyWindow(string.Format(LanguageParse.GetContentByKey("39773") + "：{0}...", picFullPath), Info);
            snapNotifyWindow.SetDimensions(220, 120);
            snapNotifyWindow.ViewClicked += new EventHandler(snapNotifyWindow_ViewClicked);
            snapNotifyWindow.OpenFile += new EventHandler(snapNotifyWindow_OpenFile);
            snapNotifyWindow.Notify(this);
        }

        private void snapNotifyWindow_ViewClicked(object sender, EventArgs e)
        {
            // Opens Explorer with the file selected in its folder.
            System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + _snapPictureFullPath + "\"");
        }

        private void snapNotifyWindow_OpenFile(object sender, EventArgs e)
        {
            try
            {
                // Process.Start opens the file with the program associated with its type; failures
                // are only logged.
                if (_snapPictureFullPath != string.Empty)
                {
                    System.Diagnostics.Process.Start(_snapPictureFullPath);
                }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err.Message);
            }
        }
        #endregion*视频操作                   *

        #region *设置窗口数                   *

        /// <summary>
        /// Every window-count menu item and toolbar button only calls SetWinSelect with its count.
        /// </summary>
        private void tsmi1window_Click(object sender, EventArgs e)
        {
            SetWinSelect(1);
        }

        private void tsmi4window_Click(object sender, EventArgs e)
        {
            SetWinSelect(4);
        }

        private void tsmi6window_Click(object sender, EventArgs e)
        {
            SetWinSelect(6);
        }

        private void tsmi7window_Click(object sender, EventArgs e)
        {
            SetWinSelect(7);
        }

        private void tsmi8window_Click(object sender, EventArgs e)
        {
            SetWinSelect(8);
        }

        private void tsmi9window_Click(object sender, EventArgs e)
        {
            SetWinSelect(9);
        }

        private void tsmi10window_Click(object sender, EventArgs e)
        {
            SetWinSelect(10);
        }

        private void tsmi13window_Click(object sender, EventArgs e)
        {
            SetWinSelect(13);
        }

        private void tsmi16window_Click(object sender, EventArgs e)
        {
            SetWinSelect(16);
        }

        private void tsmi25window_Click(object sender, EventArgs e)
        {
            SetWinSelect(25);
        }

        private void tsmi36window_Click(object sender, EventArgs e)
        {
            SetWinSelect(36);
        }

        private void tsmi49window_Click(object sender, EventArgs e)
        {
            SetWinSelect(49);
        }

        private void tsmi64window_Click(object sender, EventArgs e)
        {
            SetWinSelect(64);
        }


        private void tsbtnWin1_Click(object sender, EventArgs e)
        {
            SetWinSelect(1);
        }
        private void tsbtnWin4_Click(object sender, EventArgs e)
        {
            SetWinSelect(4);
        }

        private void tsbtnWin6_Click(object sender, EventArgs e)
        {
            SetWinSelect(6);
        }
        private void tsbtnWin8_Click(object sender, EventArgs e)
        {
            SetWinSelect(8);
        }

        private void tsbtnWin9_Click(object sender, EventArgs e)
        {
            SetWinSelect(9);
        }

        private void tsbtnWin16_Click(object sender, EventArgs e)
        {
            SetWinSelect(16);
        }

        /// <summary>
        /// Single place that applies a window count: check marks, button images, the window layout
        /// and the OnWinCountSelect event.
        /// </summary>
        public void SetWinSelect(int SelectWinCount)
        {
            // The check marks of the 36, 49 and 64 items are not reset here.
            tsmi1window.Checked = false;
            tsmi4window.Checked = false;
            tsmi6window.Checked = false;
            tsmi7window.Checked = false;
            tsmi8window.Checked = false;
            tsmi9window.Checked = false;
            tsmi10window.Checked = false;
            tsmi13window.Checked = false;
            tsmi16window.Checked = false;
            tsmi25window.Checked = false;

            // Each button is reset to its normal image and switched to the "_over" image when the
            // count belongs to it.
            tsbtnWin1.Image = IcoList.Images[IcoKeys.win1];
            if (SelectWinCount == 1)
            {
                tsbtnWin1.Image = IcoList.Images[IcoKeys.win1_over];
                tsmi1window.Checked = true;
            }
            tsbtnWin4.Image = IcoList.Images[IcoKeys.win4];
            if (SelectWinCount == 4)
            {
                tsbtnWin4.Image = IcoList.Images[IcoKeys.win4_over]; ;
                tsmi4window.Checked = true;
            }
            tsbtnWin6.Image = IcoList.Images[IcoKeys.win6];
            // Counts without their own button share one: 5 marks the 6 button and item, 14 and 15
            // mark the 16 ones, and 7, 10, 13 and 25 only check their menu item. Example: 15
            // checks the 16 item and highlights the 16 button.
            if (SelectWinCount == 6 || SelectWinCount == 5)
            {
                tsbtnWin6.Image = IcoList.Images[IcoKeys.win6_over];
                tsmi6window.Checked = true;
            }

            if (SelectWinCount == 7)
            {
                tsmi7window.Checked = true;
            }
            tsbtnWin8.Image = IcoList.Images[IcoKeys.win8];
            if (SelectWinCount == 8)
            {
                tsbtnWin8.Image = IcoList.Images[IcoKeys.win8_over];
                tsmi8window.Checked = true;
            }
            tsbtnWin9.Image = IcoList.Images[IcoKeys.win9];
            if (SelectWinCount == 9)
            {
                tsbtnWin9.Image = IcoList.Images[IcoKeys.win9_over]; ;
                tsmi9window.Checked = true;
            }
            if (SelectWinCount == 9)
            {
                tsbtnWin9.Image = IcoList.Images[IcoKeys.win9_over]; ;
                tsmi9window.Checked = true;
            }
            if (SelectWinCount == 13)
            {
                tsmi13window.Checked = true;
            }
            if (SelectWinCount == 10)
            {
                tsmi10window.Checked = true;
            }

            tsbtnWin16.Image = IcoList.Images[IcoKeys.win16];
            if (SelectWinCount == 16 || SelectWinCount == 14 || SelectWinCount == 15)
            {
                tsbtnWin16.Image = IcoList.Images[IcoKeys.win16_over];
                tsmi16window.Checked = true;
            }

            if (SelectWinCount == 25)
            {
                tsmi25window.Checked = true;
            }


            //切换选择状态
            if (bUCWindow != null)
            {
                // The window applies the layout only when it exists; Load calls this right after
                // creating it.
                bUCWindow.SetMenuDisplayMonitor(SelectWinCount);
            }

            //触发选择窗口数的事件
            if (OnWinCountSelect != null)
            {
                // Raised after the layout change, with the requested count.
                OnWinCountSelect(SelectWinCount);
            }
        }
        #endregion*设置窗口数               *

        #region *全屏设置                   *

        private void tsbtnFullScreen_Click(object sender, EventArgs e)
        {
            // The toolbar button reuses the menu handler, so both paths change the same state.
            tsmiFallScreen_Click(null, null);
        }

        private void tsmiFallScreen_Click(object sender, EventArgs e)
        {
            // The requested state is the inverse of the menu check mark.
            isFullScreen = !tsmiFallScreen.Checked;
            tsmiFallScreen.Checked = isFullScreen; ;
            FullScreen(isFullScreen);
        }
        public bool FullScreen(bool fullScreen)
        {
            isFullScreen = fullScreen;
            DoFullScreen(isFullScreen);
            isFullScreen = !tsmiFallScreen.Checked;
            tsmiFallScreen.Checked = isFullScreen; ;
            return true;
        }
        delegate bool delegateFullScreen(bool fullScreen);
        delegate bool delegateFullScreenWithForm(bool fullScreen, Form frm);
        private bool DoFullScreen(bool isFull)
        {
            // Off the UI thread this invokes the public FullScreen(bool) on the UI thread, which
            // calls back here, and returns true; on the UI thread the cell window enters full
            // screen, or full screen is exited.
            if (this.InvokeRequired)
            {
                delegateFullScreen fullScreen = new delegateFullScreen(FullScreen);
                this.Invoke(fullScreen, isFull);
            }
            else
            {
                bool bResult = false;
                if (isFull)
                {
                    bResult = _fullScreenObj.EnterFullScreen(bUCWindow);
                }
                else
                {
                    bResult = _fullScreenObj.ExsitFullScreen();
                }
                return bResult;
            }
            return true;
        }
        public bool FullScreen(bool fullScreen, Form frm)
        {
            // Same marshaling as DoFullScreen; on the UI thread the given form goes full screen
            // with no control, and the marshaled path returns true whatever the result.
            if (this.InvokeRequired)
            {
                delegateFullScreenWithForm fullScreenDelegate = new delegateFullScreenWithForm(FullScreen);
                this.Invoke(fullScreenDelegate, fullScreen, frm);
            }
            else
            {
                if (fullScreen)
                {
                    return _fullScreenObj.EnterFullScreen(null, frm);
                }
                else
                {
                    return _fullScreenObj.ExsitFullScreen();
                }
            }
            return true;
        }

        #endregion*全屏设置                   *

        /// <summary>
        /// 截图
        /// </summary>
        private void tsbtnCapture_Click(object sender, EventArgs e)
        {
            // Sends OpenScreenCapture with no model.
            FireBackMsg(UC_Video.MsgType.OpenScreenCapture, null);
        }

        private void btnCapSet_Click(object sender, EventArgs e)
        {

            // Sends OpenScreenCapSet with no model.
            FireBackMsg(UC_Video.MsgType.OpenScreenCapSet, null);
        }

        private void tsmiShowHideTitle_Click(object sender, EventArgs e)
        {
            if (bUCWindow != null)
            {
                // Flips title visibility on all cells, then updates the menu caption to match.
                bUCWindow.IsShowTitle = !bUCWindow.IsShowTitle;
                UpdateShowHideTitleText();
            }
        }

        private void UpdateShowHideTitleText()
        {
            if (bUCWindow != null)
            {
                // Caption key 16121 is used while titles are shown and 16120 while they are
                // hidden.
                if (bUCWindow.IsShowTitle)
                {
                    tsmiShowHideTitle.Text= LanguageParse.GetContentByKey("16121");
                }
                else
                {
                    tsmiShowHideTitle.Text = LanguageParse.GetContentByKey("16120");
                }
            }
        }
        private void tsbtnClolseAll_Click(object sender, EventArgs e)
        {
            // The toolbar close-all button shares StopAllVideo with the context menu.
            StopAllVideo();
        }

        #region *线程拉模式视频                    *

        /// <summary>
        /// Watcher thread, created by start on the first OpenVideo and ended by stop, which Dispose
        /// calls.
        /// </summary>
        Thread CloseVideoByNotAtiveThread = null;

        private void start()
        {
            if (CloseVideoByNotAtiveThread == null)
            {
                CloseVideoByNotAtiveThread = new System.Threading.Thread(DoCloseVideoByNotAtiveThread);
                CloseVideoByNotAtiveThread.Start();
            }
        }

        private void stop()
        {
            if (CloseVideoByNotAtiveThread != null)
            {
                // The field is cleared so a later OpenVideo can start a new watcher.
                CloseVideoByNotAtiveThread.Abort();
                CloseVideoByNotAtiveThread = null;
            }
        }

        /// <summary>
        /// Once a second checks every pooled entry whose device has lastDays of zero or less and
        /// closes it once more than 5.5 minutes have passed since StartRealVideoTime. Example:
        /// video opened at 10:00:00 closes at the first check after 10:05:30. Exceptions are logged
        /// and the loop continues.
        /// </summary>
        private void DoCloseVideoByNotAtiveThread()
        {
            while (true)
            {
                try
                {
                    List<NodeModeEx> canStopList = bRealVideoDataPool.GetAllDeviceList();
                    if (canStopList != null)
                    {
                        foreach (NodeModeEx node in canStopList)
                        {
                            if (node.oDvsModel != null)
                            {
                                if (node.oDvsModel.lastDays <= 0)
                                {
                                    double interval = (DateTime.Now - node.StartRealVideoTime).TotalMinutes;
                                    if (interval > 5.5)
                                    {
                                        CloseVideoByAtive(node);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 关闭视频(非激活用户)
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        delegate void CloseVideoByAtiveDelegate(NodeModeEx oNodeModeEx);
        private void CloseVideoByAtive(NodeModeEx oNodeModeEx)
        {
            // Invoke blocks the watcher until the UI thread has stopped the cell, so the scan
            // continues only after it is closed.
            if (this.InvokeRequired)
            {
                CloseVideoByAtiveDelegate holdCloseVideoByAtive = new CloseVideoByAtiveDelegate(CloseVideoByAtive);
                this.Invoke(holdCloseVideoByAtive, oNodeModeEx);
            }
            else
            {
                StopVideo(oNodeModeEx.CellIndex);
                // After stopping, the cell shows the device name and IDNO followed by a fixed
                // notice; SetWinCellStatus hides this label again when a new video starts
                // connecting in the cell.
                bUCWindow.UcCellArray[oNodeModeEx.CellIndex].lblNotActivation.Text = oNodeModeEx.oDvsModel.szName + "[" + oNodeModeEx.oDvsModel.szIDNO + "]；\n未激活设备只能观看5分钟";
                bUCWindow.UcCellArray[oNodeModeEx.CellIndex].lblNotActivation.Visible = true;
            }
        }
        #endregion*线程拉模式视频               *

        #region *录像*

        private void LocalRecordMenuItem_Click(object sender, EventArgs e)
        {
            // Marks the recording as user-set, so UpdateRate's auto recording leaves this cell
            // alone until StopVideo resets the flag.
            bUCWindow.UcCellArray[CureCellIndex].isUserSetRecord = true;
            LocalRecord(CureCellIndex);
        }

        /// <summary>
        /// 启动本地录像
        /// </summary>
        private void LocalRecord(int cellIndex)
        {
            // Returns without effect for a missing array, an index out of range, or a cell with
            // isStopAutoRecord set, which applies to manual starts from the menu as well.
            if (bUCWindow.UcCellArray == null) return;
            if (cellIndex >= 0 && cellIndex < bUCWindow.UcCellArray.Count())
            {
                if (bUCWindow.UcCellArray[cellIndex].isStopAutoRecord)
                {
                    return;
                }
                //视频开始录像
                bUCWindow.UcCellArray[cellIndex].LocalRecordVideo();
            }
        }

        /// <summary>
        /// 停止本地录像
        /// </summary>
        /// <param name="_cellIndex">录像的cell位置</param>
        /// <param name="oDeviceInfoModel">设备信息</param>
        private void StopLocalRecord(int _cellIndex, DeviceInfoModel oDeviceInfoModel)
        {
            // Needs a device model and an index within UcCellArray; the cell itself stops the
            // recording.
            if (oDeviceInfoModel == null) return;
            if (bUCWindow.UcCellArray == null) return;
            if (_cellIndex >= 0 && _cellIndex < bUCWindow.UcCellArray.Count())
            {
                NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(_cellIndex);
                //视频停止录像
                bUCWindow.UcCellArray[_cellIndex].StopRecord();
            }
        }

        /// <summary>
        /// 本地播放
        /// </summary>
        private void LocalPlayMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion*录像*

        private void MenuItemFourToThree_Click(object sender, EventArgs e)
        {

        }

        private void MenuItemFill_Click(object sender, EventArgs e)
        {
            // Fill and source-size both set isUserFullWindows, which stops UpdateRate from
            // changing this cell's display size until StopVideo clears it.
            bUCWindow.UcCellArray[CureCellIndex].isUserFullWindows = true;
            SetDisplaySize(CureCellIndex, true);
        }

        private void tsmiSorceSize_Click(object sender, EventArgs e)
        {
            bUCWindow.UcCellArray[CureCellIndex].isUserFullWindows = true;
            SetDisplaySize(CureCellIndex, false);
        }



        private void SetDisplaySize(int cellIndex, bool isfull)
        {
            // Fill passes 0 by 0 to the cell. Otherwise, for a cell not yet at real size, the
            // decoded image size is read from the client and applied only when both dimensions are
            // non-zero. Example: 1920 by 1080 is applied; 0 by 0 before the first frame leaves the
            // cell unchanged.
            if (isfull)
            {
                bUCWindow.UcCellArray[cellIndex].SetDisplayModel(0, 0);
            }
            else
            {
                NodeModeEx oNodeModeEx = bRealVideoDataPool.GetNodeModeEx(cellIndex);
                if (oNodeModeEx != null && INetClient != null)
                {
                    if (bUCWindow.UcCellArray[cellIndex].isRealVideoSize == false)
                    {
                        ImageSize oImageSize = INetClient.GeDecImageSize(oNodeModeEx.oDeviceInfoModel.VideoPlayHandle);
                        if (oImageSize != null && oImageSize.Width != 0 && oImageSize.Height != 0)
                        {
                            bUCWindow.UcCellArray[cellIndex].SetDisplayModel(oImageSize.Width, oImageSize.Height);
                        }
                    }
                }
            }
        }

        public class UISync
        {
            /// <summary>
            /// One static target for the whole process, set by each UC_Video constructor; Execute
            /// posts the action with BeginInvoke and returns without waiting, and Init must run
            /// first.
            /// </summary>
            static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync)
            {
                Sync = sync;
            }
            public static void Execute(Action action)
            {
                Sync.BeginInvoke(action, null);
            }
        }
    }
}
