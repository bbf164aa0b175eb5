/*
 * Runs a workspace that shows live video, a GIS map, or both, with a device tree beside them and a
 * toolbar above them. Device-tree menu clicks, map menu replies and server callbacks all lead to a
 * few handlers: UcDevTreeView_OnMenuNodeClick, OpenVideo and INetClient_OnEventCBCallBack. Those
 * handlers either play a stream in the embedded grid or open meeting windows. The map control,
 * device tree, PTZ window and cross-thread target are static, so every instance shares them. The
 * shared meeting window and the map control are created in Load, and handlers read them there.
 * Alarm callbacks update a device's online value, its tree status and its map marker, and may open
 * tracked alarm video windows and notices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Devices.Interface.DataAccess;
using Client.Video.Meeting;
using Client.Config.Devices;
using WinForm.UI.Forms;
using Client.AlarmManage;
using Client.CommUI;
using Client.DataPool;
using static Client.Comm.VideoEnum;

namespace Client.Video
{
    /// <summary>
    /// The constructor applies theme colours and localized text. The Load event creates the shared
    /// map control if needed, builds the layout from bUiType, wires events, loads icons, picks the
    /// default video grid and hides toolbar buttons by role.
    /// </summary>
    public class UC_TalkRealVideo : UserControl
    {
        /// <summary>
        /// 视频界面样式
        /// </summary>
        public enum UiType
        {
            /// <summary>
            /// From SetVideo2MapUi: video main with map beside it, map main with a single video
            /// beside it, video only, and map only.
            /// </summary>
            RealVideoMap = 0,
            /// <summary>
            /// MapRealVideo is 1 and RealVideo is 2, because the values follow RealVideoMap = 0.
            /// </summary>
            MapRealVideo,
            RealVideo,
            Map,
            // The names frmMain and frmCommand give these layouts: the Map tab, and the live-video
            // tab (plain or GB) or window.
            UI_TYPE_GIS_MAP = Map,
            /// <summary>
            /// UI_TYPE_MULTI_VIDEO, UI_TYPE_GB_VIDEO and UiRealVideo all equal RealVideo (2), and
            /// UI_TYPE_GIS_MAP equals Map (3). A switch or comparison therefore cannot tell an
            /// alias from its target, and the RealVideo and Map branches handle the aliases too.
            /// </summary>
            UI_TYPE_MULTI_VIDEO = RealVideo,
            UI_TYPE_GB_VIDEO = RealVideo,
            UiRealVideo = RealVideo
        }
        /// <summary>
        /// 视频和GIS地图加载方式
        /// </summary>
        public UiType bUiType
        {
            // Load builds the layout from this value, so it must be set before the control loads.
            get { return _bUiType; }
            // The setter only stores the value. A change after Load does not rebuild the layout
            // unless SetVideo2MapUi or DisGisMap is called. It does change later checks in
            // OpenVideo, in alarm handling and in invitation handling, which read this property
            // each time.
            set { _bUiType = value; }
        }

        /// <summary>
        /// 分屏按钮图片关键字
        /// </summary>
        private class WinCountIcoKeys
        {
            /// <summary>
            /// Each window count has a normal key and an _over key. WinCountSelect swaps a button
            /// between the two, and the InitWinCountImages loader fills both from files.
            /// </summary>
            public const string win1 = "win1";
            public const string win1_over = "win1_over";

            public const string win4 = "win4";
            public const string win4_over = "win4_over";

            public const string win6 = "win6";
            public const string win6_over = "win6_over";

            public const string win9 = "win9";
            public const string win9_over = "win9_over";

            public const string win16 = "win16";
            public const string win16_over = "win16_over";

            public const string win25 = "win25";
            public const string win25_over = "win25_over";

            public const string ptz = "ptz.png";
            public const string ptz_over = "ptz_over.png";
        }

        /// <summary>
        /// 地图按钮图片关键字
        /// </summary>
        private class MapIcoKeys
        {
            /// <summary>
            /// InitMapImages builds each file name as the key plus ".png" and stores the loaded
            /// image under the same key.
            /// </summary>
            public const string mapPoit = "mapPoit";
            public const string mapPoit_over = "mapPoit_over";

            public const string mapCircle = "mapCircle";
            public const string mapCircle_over = "mapCircle_over";

            public const string mapFence = "mapFence";
            public const string mapFence_over = "mapFence_over";

            public const string mapTestLen = "mapTestLen";
            public const string mapTestLen_over = "mapTestLen_over";

            public const string mapTraffic = "mapTraffic";
            public const string mapTraffic_over = "mapTraffic_over";
        }

        /// <summary>
        /// IcoList is an image cache keyed by string and filled by the two Init*Images methods
        /// during Load. The Images indexer returns null for a key that was never added, so a button
        /// whose icon file is absent loses its image when WinCountSelect runs.
        /// </summary>
        private ImageList IcoList = new ImageList();

        /// <summary>
        /// 主界面控件
        /// </summary>
        private UC_Video ucVideo = new UC_Video();

        /// <summary>
        /// 布控界面加载的集团通信窗体
        /// </summary>
        private frmGroupMeeting bfrmGroupMeeting;
        /// <summary>
        /// 是否显示人脸抓拍框
        /// </summary>
        public static bool isPtzShow = false;

        /// <summary>
        /// AI智能检测窗口
        /// </summary>
        private frmAiShow bfrmAiShow;

        /// <summary>
        /// 视频上报警按钮的时候，用于控制只能打开一个窗口
        /// </summary>
        private List<frmGroupMeeting> AlarmGroupMeetingList = new List<frmGroupMeeting>();


        /// <summary>
        /// Default layout is map only.
        /// </summary>
        private UiType _bUiType = UiType.Map;

        /// <summary>
        /// 地图控件
        /// </summary>
        public static Client.GIS.UC_GisMain UcGisMain;

        /// <summary>
        /// Static, so one PTZ window follows the selected video across instances.
        /// </summary>
        public static frmPtz bfrmPtz;

        /// <summary>
        /// Load does not create the tree. DisGisMap, DeleteAlarm and alarm handling use it
        /// directly, so it must be assigned before then.
        /// </summary>
        public static UC_DeviceTree ucDevTreeView;

        /// <summary>
        /// The field initializer runs before the constructor and parses the configured HTML colour.
        /// </summary>
        private Color bannerColor = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);

        /// <summary>
        /// Order here is designer controls, then theme colours, then the UISync target, then
        /// localized text. No layout is built until Load.
        /// </summary>
        public UC_TalkRealVideo()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the configured colour replaces the designer
            // colours.
            splitContent.Panel1.BackColor = bannerColor;
            splitContent.Panel2.BackColor = bannerColor;
            tsMenu.BackColor = bannerColor;
            expandableSplitter1.BackColor = bannerColor;
            expandableSplitter1.BackColor2 = bannerColor;
            pnlVideo.BackColor = bannerColor;
            this.BackColor = bannerColor;


            // UISync is bound after InitializeComponent, so background callbacks can post work to
            // this control.
            UISync.Init(this);

            InitLanguage();
        }

        /// <summary>
        /// Each designer caption is replaced with a string looked up by key. tsbtnMapTraffic is not
        /// included and keeps its designer text. The method only assigns text, so running it again
        /// just reapplies the current language.
        /// </summary>
        public void InitLanguage()
        {
            tsbtnManyTalk.Text = LanguageParse.GetContentByKey("96049");
            tsbtnMIbroadcast.Text = LanguageParse.GetContentByKey("96055");
            tsbtnAudioMeeting.Text = LanguageParse.GetContentByKey("96047");
            tsbtnVideoMeeting.Text = LanguageParse.GetContentByKey("96046");
            tsbtnMapPoit.Text = LanguageParse.GetContentByKey("82501");
            tsbtnMapCircle.Text = LanguageParse.GetContentByKey("96087");
            tsbtnMapFence.Text = LanguageParse.GetContentByKey("96081");
            tsbtnMapTestLen.Text = LanguageParse.GetContentByKey("96088");
            tsbtnWin1.Text = LanguageParse.GetContentByKey("16024");
            tsbtnWin4.Text = LanguageParse.GetContentByKey("16025");
            tsbtnWin6.Text = LanguageParse.GetContentByKey("16082");
            tsbtnWin9.Text = LanguageParse.GetContentByKey("16026");
            tsbtnWin16.Text = LanguageParse.GetContentByKey("16027");
            tsbtnWin25.Text = LanguageParse.GetContentByKey("16028");
            tsbtnPtz.Text = LanguageParse.GetContentByKey("33102");
            btnShowDevAll.Text = LanguageParse.GetContentByKey("82507");
            btnShoeOnline.Text = LanguageParse.GetContentByKey("96135");
        }

        #region 跨线程专用类

        /// <summary>
        /// UISync posts actions to one shared target. Because the field is static, the control
        /// constructed last receives every Execute from any instance. Control.BeginInvoke throws if
        /// that control has no window handle yet, so Execute must not run before it is created.
        /// </summary>
        private class UISync
        {
            public static void Init(ISynchronizeInvoke sync) { Sync = sync; }
            private static ISynchronizeInvoke Sync;
            /// <summary>
            /// This is the only path the background task and the alarm branches use to reach
            /// controls or open notices.
            /// </summary>
            public static void Execute(Action action)
            {
                // BeginInvoke queues the action and returns at once; the caller does not wait for
                // it, and exceptions inside it surface on the UI thread.
                Sync.BeginInvoke(action, null);
            }
        }

        #endregion

        #region 加入会议

        /// <summary>
        /// Its signature matches DoJoinInRoom, so Invoke can re-enter the method with the same
        /// argument on the UI thread.
        /// </summary>
        private delegate void JoinInRoomDelegate(Client.Devices.MCS8.Model.MediaGroupEx oNewMediaGroupEx);

        /// <summary>
        /// Invoke blocks the caller until the join or rejection has run on the UI thread.
        /// </summary>
        private void DoJoinInRoom(Client.Devices.MCS8.Model.MediaGroupEx oNewMediaGroupEx)
        {

            // The re-entered call sees InvokeRequired as false and takes the else branch. So the
            // decision about the invitation is always made on the UI thread.
            if (InvokeRequired)
            {
                JoinInRoomDelegate FirstInvoker = new JoinInRoomDelegate(DoJoinInRoom);
                this.Invoke(FirstInvoker, new object[] { oNewMediaGroupEx });
            }
            else
            {

                // While a meeting window is visible and open, an incoming room invitation is
                // declined and a notice is shown. The decline is sent only when the payload is a
                // JoinRoomProduct.
                if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                {
                    // The as-cast gives null for any other payload type. The busy notice is still
                    // shown, but no decline goes to the server.
                    JoinRoomProduct oJoinRoomProduct = oNewMediaGroupEx.Ex as JoinRoomProduct;
                    if (oJoinRoomProduct != null)
                    {
                        // The decline runs on a pool thread, so the 2 s wait does not hold the UI
                        // thread this method now runs on.
                        Task task = new Task(() =>
                        {
                            System.Threading.Thread.Sleep(2000);
                            NoAgreeIntoGroup oNoAgreeIntoGroup = new NoAgreeIntoGroup();
                            // The decline names this client's own current device as the one
                            // refusing the room.
                            oNoAgreeIntoGroup.devId = Client.Comm.Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                            // The decline copies creatorId and roomId from the invitation, so it
                            // refers to the same room and creator.
                            oNoAgreeIntoGroup.creatorId = oJoinRoomProduct.creatorId;
                            oNoAgreeIntoGroup.roomId = oJoinRoomProduct.roomId;
                            INetClient.SendMsg2Server("", "noAgreeIntoGroup", oNoAgreeIntoGroup, 0);
                        });
                        task.Start();
                    }

                    // Every busy notice in this control uses the same key and the same 220 × 80
                    // size.
                    NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                    oNotifyWindow.SetDimensions(220, 80);
                    oNotifyWindow.Notify(this);
                }
                else
                {
                    // The else branch is reached when the window is hidden or not open. Only a
                    // window whose isOpen is false is replaced. A hidden window still marked open
                    // leaves the invitation without any action.
                    if (!bfrmGroupMeeting.isOpen) 
                    {
                        bfrmGroupMeeting.isOpen = true;
                        // The joining window is shown with this control as owner before JoinInRoom
                        // runs.
                        bfrmGroupMeeting = new frmGroupMeeting();
                        bfrmGroupMeeting.Show(this);
                        // The full MediaGroupEx from the callback is passed on, so the room
                        // details come from the server event.
                        bfrmGroupMeeting.JoinInRoom(oNewMediaGroupEx);
                    }
                }
            }
        }

        #endregion

        #region 窗口界面变化

        /// <summary>
        /// This routes a call request from the action panel, or from the GroupMsg and AudioMeeting
        /// tree actions, to a meeting window. The menu type decides between the shared window and a
        /// new one. Menu types not listed in the switch do nothing.
        /// </summary>
        public void UcDevTreeView_OnSelectDevCallClick(RightClickNemuType bRightClickNemuType, TemGroupType TemGroupType, List<NodeModeEx> oNodeModeExList, string GroupName)
        {
            // This flag is always true on this path.
            bool isOneGroup = true;
            switch (bRightClickNemuType)
            {
                case RightClickNemuType.VideoSingle:
                case RightClickNemuType.AudioSingle:
                case RightClickNemuType.MIbroadcast:
                case RightClickNemuType.SingleDevBuild:
                case RightClickNemuType.DevRecord:
                    // Single calls, broadcasts, single-device build and recording all share one
                    // meeting window. The request is refused while that window is visible and
                    // open, and a closed window is replaced.
                    if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                    {
                        NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                        oNotifyWindow.SetDimensions(220, 80);
                        oNotifyWindow.Notify(this);
                        return;
                    }
                    else 
                    {
                        // A window that is hidden but still marked open is reused here, and the
                        // meeting is added to it without showing it.
                        if (!bfrmGroupMeeting.isOpen)
                        {
                            bfrmGroupMeeting = new frmGroupMeeting();
                            bfrmGroupMeeting.Show(this);
                        }
                        // ReContentSize runs after AddMeeting, on the window that now holds the
                        // new meeting.
                        bfrmGroupMeeting.AddMeeting(bRightClickNemuType, TemGroupType, oNodeModeExList, isOneGroup, GroupName);
                        bfrmGroupMeeting.ReContentSize();
                    }
                    break;
                // These types have no busy check, so they open even while a single call is active.
                case RightClickNemuType.TemGroupCamera:
                case RightClickNemuType.TemGroupPhone:
                case RightClickNemuType.MIbroadcastMany:
                    {
                        // Temporary groups always get their own window; the local variable shadows
                        // the shared field.
                        frmGroupMeeting bfrmGroupMeeting = new frmGroupMeeting();
                        bfrmGroupMeeting.Show(this);
                        // A literal true is passed for the one-group flag, the same value as
                        // isOneGroup in the shared branch.
                        bfrmGroupMeeting.AddMeeting(bRightClickNemuType, TemGroupType, oNodeModeExList, true, GroupName);
                        bfrmGroupMeeting.ReContentSize();
                        break;
                    }
                case RightClickNemuType.tsbtnManyTalk:
                    {
                        // Many-talk uses the same busy check and replacement rule as the
                        // single-call cases.
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                            return;
                        }
                        else
                        {
                            if (!bfrmGroupMeeting.isOpen)
                            {
                                bfrmGroupMeeting = new frmGroupMeeting();
                                bfrmGroupMeeting.Show(this);
                            }
                            // Many-talk is passed on as the multi-broadcast type, together with
                            // the chosen group name.
                            bfrmGroupMeeting.add2ManyTalk(RightClickNemuType.MIbroadcastMany, oNodeModeExList, GroupName);
                            bfrmGroupMeeting.ReContentSize();
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Called when an alarm is removed from the real-time alarm list. It writes the alarm's
        /// position onto the device, marks it online, moves the map to it and sets tree status 1.
        /// Nothing happens without the alarm's GPS data.
        /// </summary>
        public void DeleteAlarm(DevAlarmModel oDevAlarmModel)
        {
            NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oDevAlarmModel.DeviceId);
            if (oNodeModeEx != null && oDevAlarmModel != null && oDevAlarmModel.GPSVehicleModel != null)
            {
                // nWeiDu receives latitude and nJingDu receives longitude, the same mapping
                // GetGpsFromServer uses when it fills lat and lng.
                oNodeModeEx.oDvsModel.nWeiDu = oDevAlarmModel.GPSVehicleModel.nWeiDu;
                oNodeModeEx.oDvsModel.nJingDu = oDevAlarmModel.GPSVehicleModel.nJingDu;
                oNodeModeEx.oDvsModel.nOnline = 1;
                // Pan2Point reads the node's oGPSVehicleModel, not the oDvsModel fields just
                // written. A device not yet on the map is placed only if that GPS model has
                // non-zero coordinates.
                Pan2Point(oNodeModeEx);
                List<Client.Devices.MCS8.Model.DevStatus> UpdateOnline = new List<Client.Devices.MCS8.Model.DevStatus>();
                Client.Devices.MCS8.Model.DevStatus oDevStatus = new Client.Devices.MCS8.Model.DevStatus();
                oDevStatus.DevId = oDevAlarmModel.DeviceId;
                oDevStatus.Status = 1;
                UpdateOnline.Add(oDevStatus);
                // Status 1 is the value the alarm callback sends for an alarm's end, so removing
                // the alarm clears the alarm state in the tree.
                ucDevTreeView.UpdateDeviceStatus(UpdateOnline);
            }
        }

        /// <summary>
        /// Tree menu actions arrive here, and so do map menu actions through
        /// UcGisMain_OnResposeMapOptType, which passes the device-level node for the id.
        /// </summary>
        public void UcDevTreeView_OnMenuNodeClick(UC_DeviceTree.EventType bRightClickNemuType, NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx == null)
            {
                return;
            }

            // The first switch only filters. Video playback and configuration skip the checks.
            // Every other action needs an online device or camera and a group node with group
            // data.
            switch (bRightClickNemuType)
            {
                case UC_DeviceTree.EventType.PlayVideo:
                case UC_DeviceTree.EventType.ConfigDevice:
                    break;
                default:
                    if (oNodeModeEx.oNodeType == VideoEnum.NodeType.Device || oNodeModeEx.oNodeType == VideoEnum.NodeType.CammerVideo)
                    {
                        if (oNodeModeEx == null || oNodeModeEx.oDvsModel == null)
                        {
                            return;
                        }
                        // In this file nOnline is written as 0 (offline), 1 (online) and 2
                        // (alarming). Any positive value therefore lets the action continue.
                        if (oNodeModeEx.oDvsModel.nOnline == 0)
                        {
                            if (oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.DVR ||
                                oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.NVR)
                            {
                                // For an offline DVR or NVR node, the device-level node with the
                                // same id is consulted, and its positive online value is copied
                                // onto this node.
                                var item1 = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device,
                                    oNodeModeEx.oDvsModel.szIDNO);
                                if (item1.oDvsModel.nOnline > 0)
                                {
                                    oNodeModeEx.oDvsModel.nOnline = item1.oDvsModel.nOnline;
                                }
                            }

                            // If the node is still offline after that check, a message is shown
                            // and nothing else happens.
                            if (oNodeModeEx.oDvsModel.nOnline <= 0)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96057"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                                return;
                            }
                        }
                    }

                    // A group node without group data stops here. Device and camera nodes pass
                    // this check whatever their group fields hold.
                    if (oNodeModeEx.oNodeType == VideoEnum.NodeType.Group && oNodeModeEx.oGroupModel == null)
                    {
                        return;
                    }
                    break;
            }

            // The second switch performs the action. Most actions refuse a target whose id equals
            // this client's current device, and refuse BD devices, with a message.
            switch (bRightClickNemuType)
            {
                case UC_DeviceTree.EventType.PlayLocalRecordVideo:
                case UC_DeviceTree.EventType.PlayMain:
                    {
                        if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                        }
                        else
                        {
                            if (oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                                break;
                            }
                            // With isAlarm false and no alarm model, the Map layout opens a
                            // meeting window. The other layouts play the main stream in the
                            // embedded grid.
                            OpenVideo(oNodeModeEx, VideoEnum.StreamType.Main, false, null);
                        }
                        break;
                    }

                case UC_DeviceTree.EventType.PlaySub:
                    {
                        if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                        }
                        else 
                        {
                            if (oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                                break;
                            }
                            // Unlike PlayMain, this plays the stream type from the run
                            // configuration instead of a fixed one.
                            OpenVideo(oNodeModeEx, LocalConfig.RunConfig.StreamType, false, null);
                        }
                            
                        break;
                    }

                case UC_DeviceTree.EventType.StartSingleTalk:
                    {
                        // Talk is refused while the shared meeting window is visible and open. The
                        // self and BD checks come only after that.
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                        }
                        else
                        {
                            if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else if (Utils.oCureNodeModeEx != null && oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else
                            {
                                // The shared meeting window is reused while open and replaced when
                                // closed. Only a new one gets the video-selection hook attached
                                // here.
                                if (!bfrmGroupMeeting.isOpen)
                                {
                                    bfrmGroupMeeting = new frmGroupMeeting();
                                    bfrmGroupMeeting.OnSelectViewVideo += new frmGroupMeeting.SelectViewVideoDelegate(RealVideoView_OnSelectViewVideo);
                                    bfrmGroupMeeting.Show(this);
                                }
                                // A single talk is an AudioSingle meeting of type Single with a
                                // one-node list and an empty group name.
                                bfrmGroupMeeting.AddMeeting(RightClickNemuType.AudioSingle, TemGroupType.Single,
                                    new List<NodeModeEx> { oNodeModeEx }, true, "");
                                bfrmGroupMeeting.Show();
                                bfrmGroupMeeting.BringToFront();
                            }
                        }
                        break;
                    }
                // A single broadcast uses the shared window's busy check. It passes the string
                // "tsbtnManyTalk", produced by the enum's ToString, as the group name.
                case UC_DeviceTree.EventType.MIbroadcastSingle:
                    {
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                        }
                        else
                        {
                            if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else if (Utils.oCureNodeModeEx != null && oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else
                            {
                                frmGroupMeeting oMeetingGroup = new frmGroupMeeting();
                                if (!bfrmGroupMeeting.isOpen)
                                {
                                    // A window replaced here gets no video-selection hook and no
                                    // owner, unlike the window replaced in StartSingleTalk.
                                    bfrmGroupMeeting = new frmGroupMeeting();
                                }
                                bfrmGroupMeeting.AddMeeting(RightClickNemuType.MIbroadcast, TemGroupType.Single,
                                    new List<NodeModeEx> { oNodeModeEx }, true, RightClickNemuType.tsbtnManyTalk.ToString());
                                bfrmGroupMeeting.Show();
                                bfrmGroupMeeting.BringToFront();
                            }


                        }
                        break;
                    }
                // The defence-area action sends a many-talk meeting for one device, named with the
                // configured admin group name.
                case UC_DeviceTree.EventType.StartDefenceArea:
                    {
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                        }
                        else
                        {
                            if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else if (Utils.oCureNodeModeEx != null && oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                            {
                                DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            }
                            else
                            {
                                // This local variable shadows the field, so this action always
                                // opens its own window and leaves the shared one untouched.
                                var bfrmGroupMeeting = new frmGroupMeeting();
                                if (!bfrmGroupMeeting.isOpen)
                                {
                                    bfrmGroupMeeting = new frmGroupMeeting();
                                }
                                // AddMeeting, Show and BringToFront act on the local window, so
                                // the busy check on the shared field does not count this window
                                // afterwards.
                                bfrmGroupMeeting.AddMeeting(RightClickNemuType.tsbtnManyTalk, TemGroupType.Single,
                                    new List<NodeModeEx> { oNodeModeEx }, true, LocalConfig.RunConfig.AdminGroupName);
                                bfrmGroupMeeting.Show();
                                bfrmGroupMeeting.BringToFront();
                            }


                        }
                        break;
                    }
                // This action checks busy state and self, but not the BD device type, unlike the
                // cases above.
                case UC_DeviceTree.EventType.StartVideoAudioMeet:
                    {
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                            return;
                        }
                        if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            return;
                        }

                        // The video chat window is topmost and is not stored in any field, so
                        // later busy checks do not see it.
                        var oVideoMeeting = new frmGroupMeeting() { TopMost = true };
                        oVideoMeeting.AddMeeting(RightClickNemuType.VideoChat, TemGroupType.Single,
                            new List<NodeModeEx> { oNodeModeEx }, true, "");
                        oVideoMeeting.Show();
                        break;
                    }

                // No busy check here: a group video meeting opens a separate window even while the
                // shared one is in use.
                case UC_DeviceTree.EventType.StartVideoMeeting:
                    {
                        if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information, MessageFormButtons.OK);
                            return;
                        }
                        // A local variable again, so the shared meeting window is not replaced.
                        var bfrmGroupMeeting = new frmGroupMeeting();
                        bfrmGroupMeeting.AddMeeting(RightClickNemuType.TemGroupCamera, TemGroupType.allPeople,
                            new List<NodeModeEx> { oNodeModeEx }, true, "");
                        bfrmGroupMeeting.Show();
                        bfrmGroupMeeting.BringToFront();
                    }
                    break;
                // Common location opens its own MIbroadcastMany window for one device, named with
                // the admin group name. It is not stored, so it does not block later actions.
                case UC_DeviceTree.EventType.StartCommonLocation:
                    {
                        if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                        {
                            NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                            oNotifyWindow.SetDimensions(220, 80);
                            oNotifyWindow.Notify(this);
                            return;
                        }
                        if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96058"), "", MessageFormIcon.Information,
                                MessageFormButtons.OK);
                            return;
                        }
                        if (Utils.oCureNodeModeEx != null && oNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.BD)
                        {
                            DialogForm.Show(LanguageParse.GetContentByKey("96059"), "", MessageFormIcon.Information,
                                MessageFormButtons.OK);
                            return;
                        }
                        Meeting.frmGroupMeeting oCommonMeeting = new frmGroupMeeting();
                        oCommonMeeting.AddMeeting(RightClickNemuType.MIbroadcastMany, TemGroupType.Single,
                            new List<NodeModeEx> { oNodeModeEx }, true, LocalConfig.RunConfig.AdminGroupName);
                        oCommonMeeting.Show();
                        oCommonMeeting.BringToFront();
                    }
                    break;
                case UC_DeviceTree.EventType.Location:
                    {
                        // The server lookup runs on a task, because GetGpsFromServer blocks for up
                        // to about 10 s.
                        bool isGps = false;
                        Task task = new Task(() =>
                        {
                            CanSubTalkModel oCloseDevModel = new CanSubTalkModel();
                            // The request carries only the device's id and its server code.
                            oCloseDevModel.devId = oNodeModeEx.oDvsModel.szIDNO;
                            oCloseDevModel.serverId = oNodeModeEx.oDvsModel.ServerCode;
                            //获取GPS信息
                            GPSModel oGpsModel = GetGpsFromServer(oCloseDevModel);
                            if (oGpsModel != null)
                            {
                                // The reply's time and coordinates are written onto the node's GPS
                                // model first, because Pan2Point reads them from there.
                                oNodeModeEx.oGPSVehicleModel.GpsTime = oGpsModel.gpsTime;
                                oNodeModeEx.oGPSVehicleModel.nJingDu = oGpsModel.lng;
                                oNodeModeEx.oGPSVehicleModel.nWeiDu = oGpsModel.lat;
                                isGps = Pan2Point(oNodeModeEx);
                            }

                            // The notice shows the device name in brackets. It is posted through
                            // UISync because this code runs on the task thread.
                            if (!isGps)
                            {
                                UISync.Execute(() =>
                                {
                                    // Example: a device named Car1 gives a notice text of 【Car1】
                                    // followed by the localized message for the key.
                                    NotifyWindow oNotifyWindow = new NotifyWindow("【" + oNodeModeEx.oDvsModel.szName + "】" +
                                        LanguageParse.GetContentByKey("63008"));
                                   oNotifyWindow.SetDimensions(220, 80);
                                   oNotifyWindow.Notify(this);
                                });
                            }
                        });
                        task.Start();
                        break;
                    }
                case UC_DeviceTree.EventType.StartCreateGroup:
                    //创建群组
                    {
                        // Group creation needs group data on the node. A device node reaching this
                        // case does nothing.
                        if (oNodeModeEx.oGroupModel != null)
                        {
                            if (bfrmGroupMeeting != null && bfrmGroupMeeting.Visible && bfrmGroupMeeting.isOpen)
                            {
                                NotifyWindow oNotifyWindow = new NotifyWindow(LanguageParse.GetContentByKey("96138"));
                                oNotifyWindow.SetDimensions(220, 80);
                                oNotifyWindow.Notify(this);
                                return;
                            }
                            // Any exception while showing or filling the window is caught and
                            // dropped, so a failure gives no message.
                            try
                            {
                                if (!bfrmGroupMeeting.isOpen)
                                {
                                    bfrmGroupMeeting = new frmGroupMeeting();
                                }
                                bfrmGroupMeeting.Show(this);
                                // The group's members are added as a MIbroadcastMany meeting
                                // through AddDefaultGroup, not through AddMeeting.
                                bfrmGroupMeeting.AddDefaultGroup(oNodeModeEx.oGroupModel, RightClickNemuType.MIbroadcastMany);
                                bfrmGroupMeeting.BringToFront();
                            }
                            catch (Exception)
                            {
                            }
                        }
                        break;
                    }
                case UC_DeviceTree.EventType.StartGroupVideo:
                    //群组视频视频会议
                    {
                        if (oNodeModeEx.oGroupModel == null)
                        {
                            return;
                        }
                        // Only direct members of the group are read here, not subgroups. The
                        // meeting opens only if at least one member other than this client's
                        // device exists, but the full member list, including this device, is
                        // passed on.
                        List<NodeModeEx> oNodeModeExList = TreeNodeDataPool.GetSubDeviceListByGroupId(oNodeModeEx.oGroupModel.GroupId);
                        // Nothing opens if the group has no device list or no current device is
                        // known.
                        if (oNodeModeExList != null && Utils.oCureNodeModeEx != null)
                        {
                            var otemList = oNodeModeExList.Where(m => m.oDvsModel != null && m.oDvsModel.szIDNO != Utils.oCureNodeModeEx.oDvsModel.szIDNO);
                            if (otemList != null)
                            {
                                // Example: a group of three devices that includes this client's
                                // device gives a count of 2, so the meeting opens with all three
                                // nodes.
                                if (otemList.Count() > 0)
                                {
                                    // Local window, separate from the shared meeting window.
                                    Meeting.frmGroupMeeting bfrmGroupMeeting = new frmGroupMeeting();
                                    bfrmGroupMeeting.AddMeeting(RightClickNemuType.tsbtnManyTalk, TemGroupType.allPeople, oNodeModeExList, true, "");
                                    bfrmGroupMeeting.Show();
                                    bfrmGroupMeeting.BringToFront();
                                }
                            }
                        }
                        break;
                    }

                case UC_DeviceTree.EventType.GroupMsg:
                    {
                        // A group's message goes to its devices as the action panel's does.
                        List<NodeModeEx> oNodeModeExList = TreeNodeDataPool.GetSubDeviceListByGroupId(oNodeModeEx.oGroupModel.GroupId);
                        // This routes through the MIbroadcast branch of
                        // UcDevTreeView_OnSelectDevCallClick, so the shared window's busy check
                        // applies.
                        UcDevTreeView_OnSelectDevCallClick(RightClickNemuType.MIbroadcast, TemGroupType.common, oNodeModeExList, "");
                        break;
                    }
                case UC_DeviceTree.EventType.AudioMeeting:
                    {
                        // A group's audio meeting goes to its devices as the action panel's does.
                        List<NodeModeEx> oNodeModeExList = TreeNodeDataPool.GetSubDeviceListByGroupId(oNodeModeEx.oGroupModel.GroupId);
                        // TemGroupPhone takes the branch that always opens a new window, so no
                        // busy check applies here.
                        UcDevTreeView_OnSelectDevCallClick(RightClickNemuType.TemGroupPhone, TemGroupType.common, oNodeModeExList, "");
                        break;
                    }
                case UC_DeviceTree.EventType.ConfigDevice:
                    {
                        // Configuration is modal and topmost, so the tree is blocked until the
                        // dialog closes.
                        frmDeviceConfigMain dlg = new frmDeviceConfigMain();
                        dlg.oNodeModeEx = oNodeModeEx;
                        dlg.TopMost = true;
                        dlg.ShowDialog();
                        break;
                    }
            }

        }

        /// <summary>
        /// 从服务器获取gps信息
        /// </summary>
        /// <param name="oClosePeerModel"></param>
        /// <returns></returns>
        private GPSModel GetGpsFromServer(CanSubTalkModel oClosePeerModel)
        {
            // Asks the server for the device's position and blocks the calling thread until the
            // reply arrives or about 10 s pass. It is called from a background task, so the wait
            // does not hold the UI thread. The sequence number from Utils.GetUserData ties the
            // request to its reply in NetMsgDataPool. It returns null if the send does not return
            // 200, if no reply comes in time, or if the reply's data is empty.
            int seq = Utils.GetUserData();
            // Any result other than 200 from the send ends the request at once, without polling.
            if (INetClient.SendData2Server("", "getGps", oClosePeerModel, seq) != 200)
            {
                return null;
            }
            // The timeout is measured from this moment, after the send has returned.
            DateTime startTime = DateTime.Now;
            double seconds = 0;
            string strResponse = "";
            // The variable named seconds holds elapsed milliseconds, so the limit is 10 000 ms.
            // With the 50 ms sleep below that is roughly 200 polls.
            while (seconds < 10000)
            {
                try
                {
                    // Each pass looks up the pending request by its sequence number. A null entry
                    // or a null response means no reply has arrived yet.
                    var oRequestModelEx = Client.Devices.MCS8.NetMsgDataPool.GetRequestModelExbyId(seq);
                    if (oRequestModelEx != null)
                    {
                        if (oRequestModelEx.strResponse != null)
                        {
                            // The reply entry is removed as soon as it is read, so the sequence
                            // number does not stay in the pool.
                            Client.Devices.MCS8.NetMsgDataPool.Remove(seq);
                            strResponse = oRequestModelEx.strResponse;
                            break;
                        }
                    }
                    // Elapsed time is measured from the send, so a slow poll still counts toward
                    // the 10 s limit.
                    seconds = (DateTime.Now - startTime).TotalMilliseconds;
                }
                catch (Exception ex)
                {
                    // An exception is logged and polling goes on after the usual 50 ms sleep.
                    LogManager.WriteErrorLog(ex.Message);
                }
                System.Threading.Thread.Sleep(50);
            }
            if (!string.IsNullOrEmpty(strResponse))
            {
                // The reply is a JSON envelope. Its data member holds a second JSON text that is
                // parsed as the GPSModel.
                var responseModel = JsonHelper.JsonToObject<Client.Devices.MCS8.Model.ResponseModel>(strResponse);
                if (responseModel != null && responseModel.data != null && responseModel.data != "")
                {
                    return JsonHelper.JsonToObject<GPSModel>(responseModel.data.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the device on the map or moves the map to it, and returns whether it did. A device
        /// not yet tracked in MonitorVehicleDataPool is added only if it has coordinates. A device
        /// already tracked is updated and panned to, and always counts as found.
        /// </summary>
        private bool Pan2Point(NodeModeEx oNodeModeEx)
        {
            bool isGps = false;
            // The existence check uses oDeviceInfoModel.DeviceId, while the update branch writes
            // oDvsModel.szIDNO into the GPS model.
            if (!MonitorVehicleDataPool.DeviceIdExis(oNodeModeEx.oDeviceInfoModel.DeviceId))
            {
                // A longitude or latitude of exactly 0 counts as no fix, so a device at a true
                // zero coordinate is not placed on the map.
                if (oNodeModeEx.oGPSVehicleModel != null && oNodeModeEx.oGPSVehicleModel.nJingDu != 0 && oNodeModeEx.oGPSVehicleModel.nWeiDu != 0)
                {
                    isGps = true;
                }
                if (isGps)
                {
                    // The marker is added before the device enters the pool. After that, the next
                    // call for this id takes the update-and-pan branch.
                    UcGisMain.addExtMarker(oNodeModeEx, true);
                    MonitorVehicleDataPool.Add(oNodeModeEx);
                }
            }
            else
            {
                // The GPS model carries the device id into UpdateVechile, so it is set from the
                // device record first.
                oNodeModeEx.oGPSVehicleModel.DeviceId = oNodeModeEx.oDvsModel.szIDNO;
                UcGisMain.UpdateVechile(oNodeModeEx.oGPSVehicleModel);
                // The marker is updated before the map pans, so the pan targets the new position.
                UcGisMain.PanToVechile(oNodeModeEx);
                isGps = true;
            }
            return isGps;
        }

        /// <summary>
        /// Collects devices depth first: the group's own devices first, then each subgroup's
        /// devices in turn. A device listed under two groups appears twice.
        /// </summary>
        private List<NodeModeEx> GetDevListByGroupNode(NodeModeEx GroupNode)
        {
            List<NodeModeEx> oNodeModeExList = new List<NodeModeEx>();
            // A null list for the group is treated as empty.
            List<NodeModeEx> thisNodeModeExList = TreeNodeDataPool.GetSubDeviceListByGroupId(GroupNode.oGroupModel.GroupId);

            if (thisNodeModeExList != null)
            {
                oNodeModeExList.AddRange(thisNodeModeExList);
            }

            List<NodeModeEx> thisGroupNodeModeExList = TreeNodeDataPool.GetSubGroupListByGroupId(GroupNode.oGroupModel.GroupId);

            if (thisGroupNodeModeExList != null)
            {
                foreach (NodeModeEx oNodeModeEx in thisGroupNodeModeExList)
                {
                    // Recursion goes one level per subgroup. Example: group A holds d1 and d2 and
                    // subgroup B, and B holds d3, so the result is [d1, d2, d3].
                    List<NodeModeEx> tempNodeModeEx = GetDevListByGroupNode(oNodeModeEx);
                    if (tempNodeModeEx != null && tempNodeModeEx.Count > 0)
                    {
                        oNodeModeExList.AddRange(tempNodeModeEx);
                    }
                }
            }
            return oNodeModeExList;
        }

        public void OpenSharVideo(shareVideo oShareVideo)
        {
            // The share names its source device by srcdevId. An id missing from the tree pool
            // ignores the share.
            NodeModeEx ondevice = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oShareVideo.srcdevId);
            if (ondevice == null)
            {
                return;
            }

            // A DVR share is opened through its camera channel node; other devices use the device
            // node. Sharing always plays the sub stream.
            if (ondevice.oDvsModel.nDevType == VideoEnum.DeviceType.DVR)
            {
                // The camera node is looked up by the same device id plus the share's channelId. A
                // missing channel ends the share silently.
                ondevice = TreeNodeDataPool.GetCameraNodeModeEx(VideoEnum.NodeType.CammerVideo, oShareVideo.srcdevId, oShareVideo.channelId);
            }
            if (ondevice == null)
            {
                return;
            }

            OpenVideo(ondevice, VideoEnum.StreamType.Sub, false, null);
        }

        /// <summary>
        /// Its signature matches OpenVideo, so Invoke can re-enter it on the UI thread.
        /// </summary>
        private delegate void OpenVideoDelegate(NodeModeEx oNodeModeEx, VideoEnum.StreamType StreamType, bool isAlarm, DevAlarmModel oDevAlarmModel);

        /// <summary>
        /// Marshals to the UI thread. In the Map layout, or for any alarm, every call opens a new
        /// meeting window. Otherwise the stream plays in the embedded video grid.
        /// </summary>
        public void OpenVideo(NodeModeEx oNodeModeEx, VideoEnum.StreamType StreamType, bool isAlarm, DevAlarmModel oDevAlarmModel)
        {
            if (InvokeRequired)
            {
                OpenVideoDelegate FirstInvoker = new OpenVideoDelegate(OpenVideo);
                // Invoke waits until the video is open, so a background caller resumes only after
                // the window or grid has been updated.
                this.Invoke(FirstInvoker, new object[] { oNodeModeEx, StreamType, isAlarm, oDevAlarmModel });
            }
            else
            {
                // The | on two bools gives the same result as ||, because neither side has side
                // effects.
                if (bUiType == UiType.Map | isAlarm)
                {
                    frmGroupMeeting frmCallMeet = new frmGroupMeeting();
                    // Every new window gets the selection hook, the alarm model (null for
                    // non-alarms) and the close hook before it is shown.
                    frmCallMeet.OnSelectViewVideo += new frmGroupMeeting.SelectViewVideoDelegate(RealVideoView_OnSelectViewVideo);
                    frmCallMeet.oDevAlarmModel = oDevAlarmModel;
                    frmCallMeet.OnFromClose += new frmGroupMeeting.FromCloseDelegate(RealVideoView_OnFromClose);
                    frmCallMeet.Show(this);
                    // The meeting is added after Show(this), so the window exists with this
                    // control as owner when the stream starts.
                    frmCallMeet.AddMeeting(RightClickNemuType.VideoSingle, TemGroupType.Single,
                        new List<NodeModeEx> { oNodeModeEx }, true, "");
                    frmCallMeet.Show();
                    frmCallMeet.BringToFront();

                    if (isAlarm)
                    {
                        // Alarm windows are tracked so repeated alarms reuse them and end events
                        // can close them. RealVideoView_OnFromClose removes them again.
                        AlarmGroupMeetingList.Add(frmCallMeet);
                    }
                }
                else
                {
                    // The grid path uses only the node and stream type. The alarm model is not
                    // passed on.
                    ucVideo.OpenVideo(oNodeModeEx, StreamType);
                }
            }

        }

        // 播放视频hook，绑定云台控制
        private void RealVideoView_OnSelectViewVideo(NodeModeEx oNodeModeEx)
        {
            // Without a PTZ window the selection is ignored. A window marked closed still receives
            // the node.
            if (bfrmPtz != null)
            {
                bfrmPtz.curNodeModeEx = oNodeModeEx;
            }
        }

        /// <summary>
        /// 视频界面关闭
        /// </summary>
        private void RealVideoView_OnFromClose(List<NodeModeEx> NodeModeExList, frmGroupMeeting obj)
        {
            // The break right after Remove is required: continuing the foreach over a changed List
            // throws on the next step.
            foreach (var item in AlarmGroupMeetingList)
            {
                // Windows are compared by fromId, not by reference.
                if (item.fromId == obj.fromId)
                {
                    AlarmGroupMeetingList.Remove(item);
                    break;
                }
            }
        }

        #endregion
        /// <summary>
        /// Builds the layout from the UI type. Adding a control to a panel's Controls removes it
        /// from its previous parent, so the static map control moves into this instance's panel.
        /// </summary>
        public void SetVideo2MapUi(UiType _uiType)
        {
            // Each case places ucVideo and UcGisMain in panels and sets the splitter. UcGisMain
            // must already exist, because every case calls it without a null check.
            switch (_uiType)
            {
                case UiType.RealVideoMap:
                    // Video grid in the main panel with four windows, map in the side panel,
                    // fences shown.
                    ucVideo.SetWindowStyle(UI.Utils.WindowStyle.FourPeople);
                    // The grid goes to the main panel and the map to the side panel that the
                    // splitter controls.
                    pnlVideo.Controls.Add(ucVideo);
                    pnlMap.Controls.Add(UcGisMain);
                    UcGisMain.Dock = DockStyle.Fill;
                    ucVideo.Dock = DockStyle.Fill;
                    // Expanding the splitter reveals pnlMap, which starts hidden.
                    expandableSplitter1.Expanded = true;
                    UcGisMain.DisplayMapFeance(true);
                    break;
                case UiType.MapRealVideo:
                    // Swapped layout: map in the main panel, a single video window in the side
                    // panel.
                    ucVideo.SetWindowStyle(UI.Utils.WindowStyle.OnePeople);
                    pnlVideo.Controls.Add(UcGisMain);
                    // The single-window grid sits in the narrow side panel here.
                    pnlMap.Controls.Add(ucVideo);
                    UcGisMain.Dock = DockStyle.Fill;
                    ucVideo.Dock = DockStyle.Fill;
                    expandableSplitter1.Expanded = true;

                    UcGisMain.DisplayMapFeance(false);
                    break;

                case UiType.RealVideo:
                    ucVideo.SetWindowStyle(UI.Utils.WindowStyle.FourPeople);
                    pnlVideo.Controls.Add(ucVideo);

                    ucVideo.Dock = DockStyle.Fill;

                    // With the splitter collapsed and hidden, pnlMap stays out of view and the map
                    // is not placed in any panel.
                    expandableSplitter1.Expanded = false;
                    expandableSplitter1.Visible = false;
                    UcGisMain.DisplayMapFeance(false);

                    break;
                case UiType.Map:

                    // The video grid is not added in this layout, which is why OpenVideo opens
                    // separate windows for Map.
                    pnlVideo.Controls.Add(UcGisMain);

                    UcGisMain.Dock = DockStyle.Fill;

                    expandableSplitter1.Visible = false;
                    UcGisMain.DisplayMapFeance(false);
                    break;
            }
        }

        /// <summary>
        /// Like SetVideo2MapUi, but it also places the device tree and sets which toolbar buttons
        /// show. Only the RealVideoMap branch tolerates a missing map control. MapRealVideo changes
        /// nothing.
        /// </summary>
        public void DisGisMap(UiType _uiType)
        {
            // DisGisMap also moves the static device tree into splitContent.Panel1, so
            // ucDevTreeView must be assigned before any branch except MapRealVideo runs.
            switch (_uiType)
            {
                case UiType.Map:


                    pnlVideo.Controls.Add(UcGisMain);
                    UcGisMain.Dock = DockStyle.Fill;
                    splitContent.Panel1.Controls.Add(ucDevTreeView);
                    ucDevTreeView.Dock = DockStyle.Fill;
                    UcGisMain.DisplayMapFeance(false);

                    // If this runs after Load, the fence button becomes visible even when Load hid
                    // it for a missing MAPFENCE role.
                    tsbtnMapFence.Visible = true;
                    break;
                case UiType.RealVideoMap:
                    if (UcGisMain != null)
                    {
                        pnlMap.Controls.Add(UcGisMain);
                        UcGisMain.Dock = DockStyle.Fill;
                        splitContent.Panel1.Controls.Add(ucDevTreeView);
                        ucDevTreeView.Dock = DockStyle.Fill;
                        // Fences are shown only in the video-main layout, matching the
                        // RealVideoMap case of SetVideo2MapUi.
                        UcGisMain.DisplayMapFeance(true);

                        //隐藏报警
                        tsbtnMapFence.Visible = false;
                    }
                    break;
                case UiType.RealVideo:
                    {
                        splitContent.Panel1.Controls.Add(ucDevTreeView);
                        ucDevTreeView.Dock = DockStyle.Fill;
                        // The video-only branch builds the same four-window grid as
                        // SetVideo2MapUi's RealVideo case.
                        ucVideo.SetWindowStyle(UI.Utils.WindowStyle.FourPeople);
                        pnlVideo.Controls.Add(ucVideo);
                        ucVideo.Dock = DockStyle.Fill;
                        expandableSplitter1.Expanded = false;
                        expandableSplitter1.Visible = false;
                        // The video-only layout hides all map, PTZ and position buttons.
                        UcGisMain.DisplayMapFeance(false);
                        //隐藏地图
                        tsbtnMapPoit.Visible = false;
                        tsbtnMapCircle.Visible = false;
                        tsbtnMapFence.Visible = false;
                        tsbtnMapTestLen.Visible = false;
                        tsbtnPtz.Visible = false;
                        btnShoeOnline.Visible = false;
                        btnShowDevAll.Visible = false;
                    }
                    break;
                case UiType.MapRealVideo:
                    break;
            }
        }


        #region 窗口布局事件
        /// <summary>
        /// 1分屏事件
        /// </summary>
        private void picWin1_Click(object sender, EventArgs e)
        {
            // The button images are updated first, then the grid gets the same count.
            WinCountSelect(1);
            ucVideo.SetWinSelect(1);
        }

        /// <summary>
        /// 4分屏事件
        /// </summary>
        private void picWin4_Click(object sender, EventArgs e)
        {
            WinCountSelect(4);
            ucVideo.SetWinSelect(4);
        }

        private void picWin6_Click(object sender, EventArgs e)
        {
            WinCountSelect(6);
            ucVideo.SetWinSelect(6);
        }

        /// <summary>
        /// 9分屏事件
        /// </summary>
        private void picWin9_Click(object sender, EventArgs e)
        {
            WinCountSelect(9);
            ucVideo.SetWinSelect(9);
        }

        /// <summary>
        /// 16分屏事件
        /// </summary>
        private void picWin16_Click(object sender, EventArgs e)
        {
            WinCountSelect(16);
            ucVideo.SetWinSelect(16);
        }

        /// <summary>
        /// Handler of the 25-window button.
        /// </summary>
        private void tsbtnWin36_Click(object sender, EventArgs e)
        {
            // Despite the handler's name, it selects 25 windows, the same value used for the
            // 25-window icons.
            WinCountSelect(25);
            ucVideo.SetWinSelect(25);
        }

        /// <summary>
        /// All split buttons are reset to their normal image, then the chosen one is highlighted.
        /// Counts other than 1, 4, 6, 9, 16 and 25 leave none highlighted. A key missing from
        /// IcoList returns null and clears that image.
        /// </summary>
        public void WinCountSelect(int winCount)
        {
            // Every button is reset to its normal image, so at most one stays highlighted after
            // the switch.
            tsbtnWin1.Image = IcoList.Images[WinCountIcoKeys.win1];
            tsbtnWin4.Image = IcoList.Images[WinCountIcoKeys.win4];
            tsbtnWin6.Image = IcoList.Images[WinCountIcoKeys.win6];
            tsbtnWin9.Image = IcoList.Images[WinCountIcoKeys.win9];
            tsbtnWin16.Image = IcoList.Images[WinCountIcoKeys.win16];
            tsbtnWin25.Image = IcoList.Images[WinCountIcoKeys.win25];
            switch (winCount)
            {
                case 1:
                    tsbtnWin1.Image = IcoList.Images[WinCountIcoKeys.win1_over];
                    break;
                case 4:
                    tsbtnWin4.Image = IcoList.Images[WinCountIcoKeys.win4_over];
                    break;
                case 6:
                    tsbtnWin6.Image = IcoList.Images[WinCountIcoKeys.win6_over];
                    break;
                case 9:
                    tsbtnWin9.Image = IcoList.Images[WinCountIcoKeys.win9_over];
                    break;
                case 16:
                    tsbtnWin16.Image = IcoList.Images[WinCountIcoKeys.win16_over];
                    break;
                case 25:
                    tsbtnWin25.Image = IcoList.Images[WinCountIcoKeys.win25_over];
                    break;
            }
        }

        #endregion

        #region 页面布局按钮动作，如: 1分屏 4分屏 9分屏 16分屏
        /// <summary>
        /// 分屏设置按钮点击事件
        /// </summary>
        /// <param name="winCount"></param>
        private void UcVideo_OnWinCountSelect(int winCount)
        {
            // Only the button images change; the grid already holds the count it raised, so
            // SetWinSelect is not called back.
            WinCountSelect(winCount);
        }
        #endregion


        public delegate void SelectViewVideoDelegate(NodeModeEx oNodeModeEx);
        public event SelectViewVideoDelegate OnSelectViewVideo;

        private void UC_RealVideo_Load(object sender, EventArgs e)
        {
            // The map control is static and is created only by the first instance that loads. Only
            // that instance's handlers receive map responses.
            if (UcGisMain == null)
            {
                UcGisMain = new Client.GIS.UC_GisMain();
                // The map is created in the RealVideo page mode, and its map-action and
                // circle-selection replies go to this instance.
                UcGisMain.MapPageType = VideoEnum.MapPageType.RealVideo;
                UcGisMain.OnResposeMapOptType += new Client.GIS.UC_GisMain.ResposeMapOptTypeDelegate(UcGisMain_OnResposeMapOptType);
                UcGisMain.OnDrawCircleResponse += new Client.GIS.UC_GisMain.DrawCircleDelegate(UcGisMain_OnDrawCircleResponse);
            }
            // The layout is built before anything else in Load, so the panels already hold the map
            // and grid when events are wired.
            SetVideo2MapUi(bUiType);
            // The menu panel height is reset to 30, the toolbar height.
            pnlMenu.Height = 30;

            // Later handlers read isOpen on this field without a null check, so it must exist
            // before any tree, map or network event arrives.
            bfrmGroupMeeting = new frmGroupMeeting();
            // Each instance that loads adds its own handler, so every loaded instance receives the
            // server callbacks.
            INetClient.OnEventCBCallBack += new Client.Devices.Interface.EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            bfrmGroupMeeting.OnSelectViewVideo += new frmGroupMeeting.SelectViewVideoDelegate(RealVideoView_OnSelectViewVideo);
            // Selections in the grid and in the shared meeting window both go to
            // RealVideoView_OnSelectViewVideo, which follows the PTZ window.
            ucVideo.OnWinCountSelect += UcVideo_OnWinCountSelect;
            ucVideo.OnSelectViewVideo += RealVideoView_OnSelectViewVideo;
            // Images must be loaded before the split buttons below call WinCountSelect, which
            // reads them from IcoList.
            InitWinCountImages();
            InitMapImages();
            

            // The control and the toolbar are given the default cursor; the designer gave
            // splitContent a split cursor.
            this.Cursor = Cursors.Default;
            tsMenu.Cursor = Cursors.Default;

            // Default grid from the configured count: below 4 gives 1 window, 4–5 gives 4, 6–8
            // gives 6, 9–15 gives 9, and above 16 gives 9. For example, 12 selects 9 and 20
            // selects 9. A value of exactly 16 matches no branch, so no layout is set here.
            int _defaultVideoCount = LocalConfig.RunConfig.DefaultVideoCount;
            //分屏
            if (_defaultVideoCount < 4)
            {
                // The click handlers ignore sender and arguments, so null is passed when Load
                // calls them directly.
                picWin1_Click(null, null);
            }
            else if (_defaultVideoCount <= 5)
            {
                picWin4_Click(null, null);
            }
            else if (_defaultVideoCount <= 8)
            {
                picWin6_Click(null, null);
            }
            else if (_defaultVideoCount < 16)
            {
                picWin9_Click(null, null);
            }
            else if (_defaultVideoCount > 16)
            {
                picWin9_Click(null, null);
            }
            // Role checks hide PTZ, fence and server-GPS buttons; the handlers themselves do not
            // check roles.
            if (!Utils.GetUserRole("PTZCONTROL"))
            {
                // A missing role only hides the button; the click handler still works if it is
                // raised another way.
                tsbtnPtz.Visible = false;
            }
            if (!Utils.GetUserRole("MAPFENCE"))
            {
                tsbtnMapFence.Visible = false;
            }
            //判断是否有服务器请求设备gps数据权限
            if (!Utils.GetUserRole("GPSREQ"))
            {
                btnShowDevAll.Visible = false;
                btnShoeOnline.Visible = false;
            }
        }

        /// <summary>
        /// 初始化分屏按钮图片
        /// </summary>
        void InitWinCountImages()
        {
            // Icons are optional files under the startup folder; a missing file keeps the designer
            // image. Each "_ck" file is stored under the matching _over key.
            string imgRoot = System.Windows.Forms.Application.StartupPath + "\\images\\ico\\".Replace('\\', Path.DirectorySeparatorChar);
            // Each normal icon is assigned to its button at once. The _ck image is only stored for
            // WinCountSelect.
            string win1 = imgRoot + "win1.png";
            if (File.Exists(win1))
            {
                // Image.FromFile keeps the file locked until the image is disposed.
                IcoList.Images.Add(WinCountIcoKeys.win1, Image.FromFile(win1));
                tsbtnWin1.Image = IcoList.Images[WinCountIcoKeys.win1];
            }

            string win1ck = imgRoot + "win1_ck.png";
            if (File.Exists(win1ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win1_over, Image.FromFile(win1ck));
            }

            string win4 = imgRoot + "win4.png";
            if (File.Exists(win4))
            {
                IcoList.Images.Add(WinCountIcoKeys.win4, Image.FromFile(win4));
                tsbtnWin4.Image = IcoList.Images[WinCountIcoKeys.win4];
            }
            string win4ck = imgRoot + "win4_ck.png";
            if (File.Exists(win4ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win4_over, Image.FromFile(win4ck));
            }

            string win6 = imgRoot + "win6.png";
            if (File.Exists(win6))
            {
                IcoList.Images.Add(WinCountIcoKeys.win6, Image.FromFile(win6));
                tsbtnWin6.Image = IcoList.Images[WinCountIcoKeys.win6];
            }
            string win6ck = imgRoot + "win6_ck.png";
            if (File.Exists(win6ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win6_over, Image.FromFile(win6ck));
            }

            string win9 = imgRoot + "win9.png";
            if (File.Exists(win9))
            {
                IcoList.Images.Add(WinCountIcoKeys.win9, Image.FromFile(win9));
                tsbtnWin9.Image = IcoList.Images[WinCountIcoKeys.win9];
            }

            string win9ck = imgRoot + "win9_ck.png";
            if (File.Exists(win9ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win9_over, Image.FromFile(win9ck));
            }

            string win16 = imgRoot + "win16.png";
            if (File.Exists(win16))
            {
                IcoList.Images.Add(WinCountIcoKeys.win16, Image.FromFile(win16));
                tsbtnWin16.Image = IcoList.Images[WinCountIcoKeys.win16];
            }

            string win16ck = imgRoot + "win16_ck.png";
            if (File.Exists(win16ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win16_over, Image.FromFile(win16ck));
            }

            // The 25-window icons are .jpg files, unlike the rest.
            string win25 = imgRoot + "win25.jpg";
            if (File.Exists(win25))
            {
                IcoList.Images.Add(WinCountIcoKeys.win25, Image.FromFile(win25));
                tsbtnWin25.Image = IcoList.Images[WinCountIcoKeys.win25];
            }

            string win25ck = imgRoot + "win25_ck.jpg";
            if (File.Exists(win25ck))
            {
                IcoList.Images.Add(WinCountIcoKeys.win25_over, Image.FromFile(win25ck));
            }
            // The PTZ keys include the ".png" extension, so the key and the file name are the same
            // string.
            string ptz = imgRoot + WinCountIcoKeys.ptz;
            if (File.Exists(ptz))
            {
                IcoList.Images.Add(WinCountIcoKeys.ptz, Image.FromFile(ptz));
                tsbtnPtz.Image = IcoList.Images[WinCountIcoKeys.ptz];
            }

            string ptzck = imgRoot + WinCountIcoKeys.ptz_over;
            if (File.Exists(ptzck))
            {
                IcoList.Images.Add(WinCountIcoKeys.ptz_over, Image.FromFile(ptzck));
            }
            // In the Map layout video opens in separate windows, so the split buttons are hidden.
            if (bUiType == UiType.Map)
            {
                // Hiding the buttons does not change the grid; WinCountSelect and SetWinSelect
                // still run from Load in this layout.
                tsbtnWin1.Visible = false;
                tsbtnWin4.Visible = false;
                tsbtnWin6.Visible = false;
                tsbtnWin9.Visible = false;
                tsbtnWin16.Visible = false;
                tsbtnWin25.Visible = false;
            }
        }

        /// <summary>
        /// 初始化地图按钮图片
        /// </summary>
        void InitMapImages()
        {
            // The folder is the same ico folder used for the split icons. The backslash separators
            // are replaced with the platform separator.
            string imgRoot = System.Windows.Forms.Application.StartupPath + "\\images\\ico\\".Replace('\\', Path.DirectorySeparatorChar);
            //地图标注
            string mapMaker = imgRoot + MapIcoKeys.mapPoit + ".png";
            if (File.Exists(mapMaker))
            {
                // Map button icons replace their designer images only when their files exist.
                IcoList.Images.Add(MapIcoKeys.mapPoit, Image.FromFile(mapMaker));
                tsbtnMapPoit.Image = IcoList.Images[MapIcoKeys.mapPoit];
            }
            string map_ck = imgRoot + MapIcoKeys.mapPoit_over + ".png";
            if (File.Exists(map_ck))
            {
                IcoList.Images.Add(MapIcoKeys.mapPoit_over, Image.FromFile(map_ck));
            }

            //地图圈选
            string mapCircle = imgRoot + MapIcoKeys.mapCircle + ".png";
            if (File.Exists(mapCircle))
            {
                IcoList.Images.Add(MapIcoKeys.mapCircle, Image.FromFile(mapCircle));
                tsbtnMapCircle.Image = IcoList.Images[MapIcoKeys.mapCircle];
            }

            string mapCircle_ck = imgRoot + MapIcoKeys.mapCircle_over + ".png";
            if (File.Exists(mapCircle_ck))
            {
                IcoList.Images.Add(MapIcoKeys.mapCircle_over, Image.FromFile(mapCircle_ck));
            }

            //电子围栏
            string mapFence = imgRoot + MapIcoKeys.mapFence + ".png";
            if (File.Exists(mapFence))
            {
                IcoList.Images.Add(MapIcoKeys.mapFence, Image.FromFile(mapFence));
                tsbtnMapFence.Image = IcoList.Images[MapIcoKeys.mapFence];
            }
            string mapFence_ck = imgRoot + MapIcoKeys.mapFence_over + ".png";
            if (File.Exists(mapFence_ck))
            {
                IcoList.Images.Add(MapIcoKeys.mapFence_over, Image.FromFile(mapFence_ck));
            }

            //地图测量
            string mapTestLen = imgRoot + MapIcoKeys.mapTestLen + ".png";
            if (File.Exists(mapTestLen))
            {
                IcoList.Images.Add(MapIcoKeys.mapTestLen, Image.FromFile(mapTestLen));
                tsbtnMapTestLen.Image = IcoList.Images[MapIcoKeys.mapTestLen];
            }

            string mapTestLen_ck = imgRoot + MapIcoKeys.mapTestLen_over + ".png";
            if (File.Exists(mapTestLen_ck))
            {
                IcoList.Images.Add(MapIcoKeys.mapTestLen_over, Image.FromFile(mapTestLen_ck));
            }

            //路况按钮
            string mapTraffic = imgRoot + MapIcoKeys.mapTraffic + ".png";
            if (File.Exists(mapTraffic))
            {
                IcoList.Images.Add(MapIcoKeys.mapTraffic, Image.FromFile(mapTraffic));
                // The traffic button gets its icon even though the designer hides it.
                tsbtnMapTraffic.Image = IcoList.Images[MapIcoKeys.mapTraffic];
            }

            string mapTraffic_ck = imgRoot + MapIcoKeys.mapTraffic_over + ".png";
            if (File.Exists(mapTraffic_ck))
            {
                IcoList.Images.Add(MapIcoKeys.mapTraffic_over, Image.FromFile(mapTraffic_ck));
            }

            string manyTalk = imgRoot + "manyTalk" + ".png";
            if (File.Exists(manyTalk))
            {
                // These images are set on the buttons directly and are not added to IcoList.
                tsbtnManyTalk.Image = Image.FromFile(manyTalk);
            }
            string mIbroadcast = imgRoot + "mIbroadcast" + ".png";
            if (File.Exists(mIbroadcast))
            {
                tsbtnMIbroadcast.Image = Image.FromFile(mIbroadcast);
            }
            string AudioMeeting = imgRoot + "AudioMeeting" + ".png";
            if (File.Exists(AudioMeeting))
            {
                tsbtnAudioMeeting.Image = Image.FromFile(AudioMeeting);
            }
            string VideoMeeting = imgRoot + "VideoMeeting" + ".png";
            if (File.Exists(VideoMeeting))
            {
                tsbtnVideoMeeting.Image = Image.FromFile(VideoMeeting);
            }
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\images\\tree\\location.png"))
            {
                // The online button's icon comes from the images\tree folder, unlike the other
                // icons.
                btnShoeOnline.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\images\\tree\\location.png".Replace('\\', Path.DirectorySeparatorChar));
            }
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\images\\ico\\allgps.png"))
            {
                btnShowDevAll.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\images\\ico\\allgps.png".Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Map menu actions go through the same tree menu handler, so they pass the same online and
        /// self checks. Ids not in the tree pool are ignored.
        /// </summary>
        private void UcGisMain_OnResposeMapOptType(UC_DeviceTree.EventType bMapOptType, string DeviceId, int ChannelId)
        {
            // The lookup is at device level by id, so a map action acts on the device node even
            // when the map reports a channel.
            NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, DeviceId);
            if (oNodeModeEx != null)
            {
                UcDevTreeView_OnMenuNodeClick(bMapOptType, oNodeModeEx);
            }
        }
        /// <summary>
        /// 视频服务器透传命令结果反馈
        /// </summary>
        /// <param name="llUserData"></param>
        /// <param name="oEventCallBackModel"></param>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            // This handler is the single subscriber entry for server callbacks. Each case reads
            // its own payload from ModelEx or GPSVehicleModel.
            VideoEnum.EventCallBackModelType type = oEventCallBackModel.bEventCallBackModelType;

            switch (type)
            {
                // Alarms are handled only in the Map and RealVideo layouts, and only when
                // isAltAlarmVideo is on. In the two mixed layouts this handler ignores them.
                case VideoEnum.EventCallBackModelType.DevAlarmCallBack:
                    // The alarm branch needs the config flag and a payload, and it ignores the two
                    // mixed layouts.
                    if ((this.bUiType == UiType.Map || this.bUiType == UiType.RealVideo) &&
                        LocalConfig.RunConfig.isAltAlarmVideo
                        && oEventCallBackModel.ModelEx != null)
                    {
                        //强制打开视频
                        DevAlarmModel oDevAlarmModel = oEventCallBackModel.ModelEx as DevAlarmModel;
                        if (oDevAlarmModel != null)
                        {
                            List<Client.Devices.MCS8.Model.DevStatus> UpdateOnline = new List<Client.Devices.MCS8.Model.DevStatus>();

                            Client.Devices.MCS8.Model.DevStatus oDevStatus = new Client.Devices.MCS8.Model.DevStatus();
                            // The status is added to the list before its fields are set. The list
                            // holds the reference, so the later assignments still reach the tree.
                            UpdateOnline.Add(oDevStatus);
                            oDevStatus.DevId = oDevAlarmModel.DeviceId;
                            // Tree status 2 marks an active alarm and 1 marks the alarm's end.
                            // nOnline on the device record follows the same values below.
                            oDevStatus.Status = 2;
                            // Example: a start event leaves status 2, and an end event sets status
                            // 1.
                            if (oDevAlarmModel.AlarmStartType == VideoEnum.AlarmStartEnd.End)
                            {
                                oDevStatus.Status = 1;
                            }

                            // The tree node is looked up at device level by the alarm's DeviceId.
                            // Without it, only the tree update below runs.
                            NodeModeEx condition = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oDevAlarmModel.DeviceId);
                            if (condition != null && oDevAlarmModel != null)
                            {
                                // The alarm's int type is cast to VideoEnum.AlarmType. Types not
                                // listed fall through with no nOnline change.
                                switch ((VideoEnum.AlarmType)oDevAlarmModel.AlarmType)
                                {
                                    case VideoEnum.AlarmType.VideoAlarm:
                                        //视频移动
                                        if (oDevAlarmModel.AlarmStartType == VideoEnum.AlarmStartEnd.End)
                                        {
                                            //关闭视频框
                                            foreach (var item in AlarmGroupMeetingList)
                                            {
                                                // Only the first window matching device and alarm
                                                // type is closed. This relies on the start branch
                                                // never opening a second window for the same alarm.
                                                if (item.oDevAlarmModel != null && item.oDevAlarmModel.DeviceId == oDevAlarmModel.DeviceId && item.oDevAlarmModel.AlarmType == oDevAlarmModel.AlarmType)
                                                {
                                                    item.frmClose();
                                                    break;
                                                }
                                            }
                                            // The device returns to online (1) after the matching
                                            // window is closed.
                                            condition.oDvsModel.nOnline = 1;

                                        }
                                        else
                                        {
                                            // The device is marked alarming (2) before the
                                            // duplicate-window check.
                                            condition.oDvsModel.nOnline = 2;
                                            bool isOpenVideo = true;
                                            foreach (var item in AlarmGroupMeetingList)
                                            {
                                                // A window is opened only if no tracked alarm window
                                                // has the same device, alarm type and start type. A
                                                // repeated start event therefore reuses the open
                                                // window.
                                                if (item.oDevAlarmModel != null && item.oDevAlarmModel.DeviceId == oDevAlarmModel.DeviceId && item.oDevAlarmModel.AlarmType == oDevAlarmModel.AlarmType && item.oDevAlarmModel.AlarmStartType == oDevAlarmModel.AlarmStartType)
                                                {
                                                    isOpenVideo = false;
                                                    break;
                                                }
                                            }
                                            if (isOpenVideo)
                                            {
                                                //弹出视频框
                                                OpenVideo(condition, LocalConfig.RunConfig.StreamType, true, oDevAlarmModel);
                                            }
                                            // The notice is posted through UISync, so it is queued
                                            // on the control's thread rather than shown inline.
                                            UISync.Execute(() =>
                                            {
                                                ShowAlarmContent(oDevAlarmModel);

                                            });
                                        }

                                        break;
                                    case VideoEnum.AlarmType.cmd202:
                                        if (oDevAlarmModel.AlarmStartType == VideoEnum.AlarmStartEnd.End)
                                        {
                                            condition.oDvsModel.nOnline = 1;
                                        }
                                        else
                                        {
                                            condition.oDvsModel.nOnline = 2;
                                            UISync.Execute(() =>
                                            {
                                                ShowAlarmContent(oDevAlarmModel);

                                            });
                                        }
                                        break;
                                    // This alarm type has no end handling here; every event marks
                                    // the device as alarming and shows a notice.
                                    case VideoEnum.AlarmType.cmd201:
                                        condition.oDvsModel.nOnline = 2;
                                        UISync.Execute(() =>
                                        {
                                            ShowAlarmContent(oDevAlarmModel);

                                        });
                                        break;
                                    case VideoEnum.AlarmType.PortAlarm:
                                        //移动端报警
                                        condition.oDvsModel.nOnline = 1;
                                        // PortAlarm always marks the device online in both the
                                        // device record and the alarm's GPS model, with no start
                                        // or end distinction.
                                        oDevAlarmModel.GPSVehicleModel.Status = VideoEnum.DevStatus.Online;
                                        // The list is replaced so the tree receives status 1
                                        // (online) for this alarm type instead of the alarm status
                                        // 2 set above.
                                        UpdateOnline = new List<Client.Devices.MCS8.Model.DevStatus>();
                                        oDevStatus = new Client.Devices.MCS8.Model.DevStatus();
                                        oDevStatus.DevId = oDevAlarmModel.DeviceId;
                                        oDevStatus.Status = 1;
                                        UpdateOnline.Add(oDevStatus);
                                        break;
                                }
                                // This runs for every alarm type, including ones not listed above,
                                // once the device node is found.
                                UcGisMain.UpdateVechile(oDevAlarmModel.GPSVehicleModel);
                                // Pan2Point uses the node's own GPS model, which can differ from
                                // the alarm's GPS model just sent to the map.
                                Pan2Point(condition);

                            }

                            // The tree update runs even when the device node was not found in the
                            // pool, so the tree still shows the alarm status.
                            ucDevTreeView.UpdateDeviceStatus(UpdateOnline);
                        }
                    }
                    break;
                case VideoEnum.EventCallBackModelType.UpdateGpsCallBack:
                    //推送服务器gps信息
                    if (oEventCallBackModel.GPSVehicleModel != null)
                    {
                        if (oEventCallBackModel.GPSVehicleModel != null)
                        {
                            // Pushed positions only move the marker; they do not change the tree
                            // or the node's online value.
                            UcGisMain.UpdateVechile(oEventCallBackModel.GPSVehicleModel);
                        }
                    }
                    break;
                case VideoEnum.EventCallBackModelType.NewGroupConnectCallBack:
                    // Invitations are handled only in the Map layout.
                    if (bUiType == UiType.Map && oEventCallBackModel.ModelEx != null)
                    {
                        // Invitations of another payload type are ignored. DoJoinInRoom marshals
                        // to the UI thread.
                        var entity = oEventCallBackModel.ModelEx as Client.Devices.MCS8.Model.MediaGroupEx;
                        if (entity != null)
                        {
                            DoJoinInRoom(entity);
                        }
                    }
                    break;
                case VideoEnum.EventCallBackModelType.DevStatuCallBack:
                    // A payload that is not a status list is ignored.
                    List<Client.Devices.MCS8.Model.DevStatus> oDevStatusNewList = oEventCallBackModel.ModelEx as List<Client.Devices.MCS8.Model.DevStatus>;
                    if (oDevStatusNewList != null)
                    {
                        // The tree is updated only if it has been assigned; the map markers are
                        // updated either way.
                        if (oDevStatusNewList != null && ucDevTreeView != null)
                        {
                            ucDevTreeView.UpdateDeviceStatus(oDevStatusNewList);
                        }

                        // Each status also updates the device's map marker. Ids not found in the
                        // tree pool are skipped.
                        foreach (Client.Devices.MCS8.Model.DevStatus oDevStatus in oDevStatusNewList)
                        {
                            NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oDevStatus.DevId);
                            if (oNodeModeEx != null)
                            {
                                // The raw int status from the server is passed to UpdateMapDevInfo
                                // for each known device.
                                UpdateMapDevInfo(oNodeModeEx, oDevStatus.Status);
                            }
                        }
                    }
                    break;
                case VideoEnum.EventCallBackModelType.OpenShareVideo:
                    shareVideo oShareVideo = oEventCallBackModel.ModelEx as shareVideo;
                    if (oShareVideo == null)
                    {
                        // Returning here has the same effect as break; nothing follows the switch.
                        return;
                    }
                    // OpenSharVideo ends up in OpenVideo, which uses Invoke, so this callback
                    // thread waits until the video opens.
                    OpenSharVideo(oShareVideo);
                    break;
                case VideoEnum.EventCallBackModelType.GetAiCallBack:
                    // AI results reuse the isAltAlarmVideo flag that also gates alarm windows.
                    if (LocalConfig.RunConfig.isAltAlarmVideo)
                    {
                        AiCallBackModel oAiCallBackModel = oEventCallBackModel.ModelEx as AiCallBackModel;
                        if (oAiCallBackModel != null)
                        {
                            //强制打开
                            //句柄已经关闭
                            UISync.Execute(() =>
                             {
                                 // Only one AI window is reused while its isOpen flag is set. Once
                                 // it is closed, the next callback creates a new one.
                                 try
                                 {
                                     if (bfrmAiShow == null)
                                     {
                                         bfrmAiShow = new frmAiShow();
                                     }
                                     if (!bfrmAiShow.isOpen)
                                     {
                                         bfrmAiShow = new frmAiShow();
                                         bfrmAiShow.isOpen = true;
                                         bfrmAiShow.oAiCallBackModel = oAiCallBackModel;
                                         bfrmAiShow.Show();
                                         bfrmAiShow.TopMost = true;
                                         bfrmAiShow.UpdateData();
                                     }
                                     else
                                     {
                                         // An open window gets the newer result and refreshes; the
                                         // earlier one is replaced.
                                         bfrmAiShow.oAiCallBackModel = oAiCallBackModel;
                                         bfrmAiShow.UpdateData();
                                     }
                                 }
                                 catch (Exception)
                                 {
                                     // After a failure the flag is cleared, so the next callback
                                     // builds a fresh window instead of reusing this one.
                                     if (bfrmAiShow != null)
                                     {
                                         bfrmAiShow.isOpen = false;
                                     }
                                 }
                             });
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// This updates the map marker for a device from a status value, without touching the tree.
        /// </summary>
        public void UpdateMapDevInfo(NodeModeEx oNodeModeEx, int status)
        {
            // Falls back to the GPS model of the device node in the tree pool when the given node
            // has none. With neither model, the status is not shown on the map.
            GPSVehicleModel oGPSVehicleModel = oNodeModeEx.oGPSVehicleModel;
            if (oGPSVehicleModel == null)
            {
                // The fallback uses the node's szIDNO to find the device-level node.
                NodeModeEx oNodeMode = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oNodeModeEx.oDvsModel.szIDNO);
                if (oNodeMode != null)
                {
                    oGPSVehicleModel = oNodeMode.oGPSVehicleModel;
                }
            }
            if (oGPSVehicleModel != null)
            {
                // The int status from the server is cast straight to the DevStatus enum.
                oGPSVehicleModel.Status = (VideoEnum.DevStatus)status;
                // The device id is written into the GPS model before UpdateVechile, so the marker
                // update knows which device it is.
                oGPSVehicleModel.DeviceId = oNodeModeEx.oDvsModel.szIDNO;
                UcGisMain.UpdateVechile(oGPSVehicleModel);
            }
        }
        /// <summary>
        /// The notice title is the alarm type name. Clicking the notice or its file link opens the
        /// alarm list.
        /// </summary>
        public void ShowAlarmContent(DevAlarmModel oDevAlarmModel)
        {
            // The notice title comes from the alarm's type cast to AlarmEnum.AlarmType, a
            // different enum than the VideoEnum.AlarmType used in the callback.
            string alarm = LanguageParse.GetContentByKey("20042");
            NotifyWindow oNotifyWindow = new NotifyWindow(AlarmEnum.GetAlarmTypeName((AlarmEnum.AlarmType)oDevAlarmModel.AlarmType),
            alarm);
            // Alarm notices are 120 high, taller than the 80 used for busy notices.
            oNotifyWindow.SetDimensions(220, 120);
            // Both the view click and the file link lead to ShowRealALarmList.
            oNotifyWindow.ViewClicked += Window_ViewClicked;
            oNotifyWindow.OpenFile += Window_OpenFile;
            oNotifyWindow.Notify(this);
        }

        private void Window_OpenFile(object sender, EventArgs e)
        {
            ShowRealALarmList();
        }

        private void Window_ViewClicked(object sender, EventArgs e)
        {
            ShowRealALarmList();
        }

        private void ShowRealALarmList()
        {
            // Each click opens another topmost alarm list window.
            var form = new frmRealAlarmList();
            // Deleting an alarm in the list runs DeleteAlarm, which restores the device's
            // position, online value and tree status.
            form.OnDeleteAlarm += BfrmRealAlarmList_OnDeleteAlarm;
            form.TopMost = true;
            form.Show();
        }

        private void BfrmRealAlarmList_OnDeleteAlarm(DevAlarmModel oDevAlarmModel)
        {
            DeleteAlarm(oDevAlarmModel);
        }

        #region 菜单栏地图事件
        //测距
        private void tsbtnMapTestLen_Click(object sender, EventArgs e)
        {
            // The distance tool is started on the shared map control; the result stays in the map.
            UcGisMain.Distance();
        }
        //道路交通
        bool isShowTraffic = false;
        /// <summary>
        /// The traffic button is hidden by the designer, but its handler stays wired.
        /// </summary>
        private void tsbtnMapTraffic_Click(object sender, EventArgs e)
        {
            // The current flag is sent and then flipped, so the first click sends false and the
            // next sends true.
            UcGisMain.ShowTraffic(isShowTraffic);
            isShowTraffic = !isShowTraffic;
        }

        private void tsbtnMapPoit_Click(object sender, EventArgs e)
        {
            // A user marker is added on the shared map control.
            UcGisMain.AddUserMarker();
        }

        //圈选
        private void tsbtnMapCircle_Click(object sender, EventArgs e)
        {
            // The drawing result arrives later through OnDrawCircleResponse, which Load wired to
            // the first map instance.
            UcGisMain.DrawCircle();
        }

        private void UcGisMain_OnDrawCircleResponse(List<NodeModeEx> SelectNodeModeExList)
        {
            // The devices inside the drawn circle are shown as selected in the shared device tree.
            ucDevTreeView.ShowSelectDevCell(SelectNodeModeExList);
        }

        private void tsbtnMapFence_Click(object sender, EventArgs e)
        {
            // Fences are added on the shared map; the button is hidden for users without the
            // MAPFENCE role.
            UcGisMain.AddMapFence();
        }

        //云台抓拍
        private void tsbtnPtz_Click(object sender, EventArgs e)
        {

            // One PTZ window is shared through a static field. It is recreated after it reports
            // closed and otherwise just activated.
            if (bfrmPtz == null)
            {
                // The highlighted icon is set only when a window is created, not when an open one
                // is activated.
                bfrmPtz = new frmPtz();
                bfrmPtz.Show();
                bfrmPtz.Activate();
                // This literal is the same key as WinCountIcoKeys.ptz_over.
                tsbtnPtz.Image = IcoList.Images["ptz_over.png"];
            }
            else
            {
                if (bfrmPtz.isClose)
                {
                    bfrmPtz = new frmPtz();
                    bfrmPtz.Show();
                    bfrmPtz.Activate();
                    tsbtnPtz.Image = IcoList.Images["ptz_over.png"];
                }
                else
                {
                    // An open window is brought forward and keeps its current node.
                    bfrmPtz.Activate();
                }
            }

        }

        private void btnShowDevAll_Click(object sender, EventArgs e)
        {
            // The two position buttons differ only in the flag passed to showDev2Map.
            UcGisMain.showDev2Map(true);
        }

        private void btnShoeOnline_Click(object sender, EventArgs e)
        {
            UcGisMain.showDev2Map(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the components container is disposed here. Child controls, including the grid and
        /// the map when they are parented here, go through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlMap starts hidden, and the splitter collapses and expands it as its
        /// ExpandableControl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TalkRealVideo));
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsbtnManyTalk = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMIbroadcast = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAudioMeeting = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVideoMeeting = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMapPoit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMapCircle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMapFence = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMapTraffic = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMapTestLen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin4 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin6 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin9 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin16 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWin25 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPtz = new System.Windows.Forms.ToolStripButton();
            this.btnShoeOnline = new System.Windows.Forms.ToolStripButton();
            this.btnShowDevAll = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).BeginInit();
            this.splitContent.Panel2.SuspendLayout();
            this.splitContent.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.tsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContent
            // 
            this.splitContent.CausesValidation = false;
            this.splitContent.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.Location = new System.Drawing.Point(0, 0);
            this.splitContent.Name = "splitContent";
            this.splitContent.Panel1.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.splitContent.Panel2.Controls.Add(this.pnlVideo);
            this.splitContent.Panel2.Controls.Add(this.expandableSplitter1);
            this.splitContent.Panel2.Controls.Add(this.pnlMap);
            this.splitContent.Panel2.Controls.Add(this.pnlMenu);
            this.splitContent.Size = new System.Drawing.Size(1694, 689);
            this.splitContent.SplitterDistance = 406;
            this.splitContent.TabIndex = 0;
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.Black;
            this.pnlVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 30);
            this.pnlVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(1278, 659);
            this.pnlVideo.TabIndex = 6;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(26, 40, 75);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.ExpandableControl = this.pnlMap;
            this.expandableSplitter1.Expanded = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(255, 213, 140);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(1278, 30);
            this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 659);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.expandableSplitter1.TabIndex = 5;
            this.expandableSplitter1.TabStop = false;
            // 
            // pnlMap
            // 
            this.pnlMap.BackColor = System.Drawing.Color.Transparent;
            this.pnlMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMap.Location = new System.Drawing.Point(1044, 30);
            this.pnlMap.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(299, 659);
            this.pnlMap.TabIndex = 4;
            this.pnlMap.Visible = false;
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenu.Controls.Add(this.tsMenu);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(1284, 30);
            this.pnlMenu.TabIndex = 3;
            // 
            // tsMenu
            // 
            this.tsMenu.BackColor = System.Drawing.Color.FromArgb(26, 40, 75);
            this.tsMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.tsMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnManyTalk,
            this.tsbtnMIbroadcast,
            this.tsbtnAudioMeeting,
            this.tsbtnVideoMeeting,
            this.tsbtnMapPoit,
            this.tsbtnMapCircle,
            this.tsbtnMapFence,
            this.tsbtnMapTraffic,
            this.tsbtnMapTestLen,
            this.tsbtnWin1,
            this.tsbtnWin4,
            this.tsbtnWin6,
            this.tsbtnWin9,
            this.tsbtnWin16,
            this.tsbtnWin25,
            this.tsbtnPtz,
            this.btnShoeOnline,
            this.btnShowDevAll});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.tsMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMenu.Size = new System.Drawing.Size(1284, 30);
            this.tsMenu.TabIndex = 0;
            this.tsMenu.Text = "toolStrip1";
            // 
            // tsbtnManyTalk
            // 
            this.tsbtnManyTalk.ForeColor = System.Drawing.Color.White;
            this.tsbtnManyTalk.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnManyTalk.Image")));
            this.tsbtnManyTalk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnManyTalk.Margin = new System.Windows.Forms.Padding(0, 1, 30, 2);
            this.tsbtnManyTalk.Name = "tsbtnManyTalk";
            this.tsbtnManyTalk.Size = new System.Drawing.Size(87, 27);
            this.tsbtnManyTalk.Text = "集群对讲";
            this.tsbtnManyTalk.Visible = false;
            // 
            // tsbtnMIbroadcast
            // 
            this.tsbtnMIbroadcast.ForeColor = System.Drawing.Color.White;
            this.tsbtnMIbroadcast.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMIbroadcast.Image")));
            this.tsbtnMIbroadcast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMIbroadcast.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMIbroadcast.Name = "tsbtnMIbroadcast";
            this.tsbtnMIbroadcast.Size = new System.Drawing.Size(87, 27);
            this.tsbtnMIbroadcast.Text = "群发消息";
            this.tsbtnMIbroadcast.Visible = false;
            // 
            // tsbtnAudioMeeting
            // 
            this.tsbtnAudioMeeting.ForeColor = System.Drawing.Color.White;
            this.tsbtnAudioMeeting.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAudioMeeting.Image")));
            this.tsbtnAudioMeeting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAudioMeeting.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnAudioMeeting.Name = "tsbtnAudioMeeting";
            this.tsbtnAudioMeeting.Size = new System.Drawing.Size(87, 27);
            this.tsbtnAudioMeeting.Text = "电话会议";
            this.tsbtnAudioMeeting.Visible = false;
            // 
            // tsbtnVideoMeeting
            // 
            this.tsbtnVideoMeeting.ForeColor = System.Drawing.Color.White;
            this.tsbtnVideoMeeting.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnVideoMeeting.Image")));
            this.tsbtnVideoMeeting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnVideoMeeting.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnVideoMeeting.Name = "tsbtnVideoMeeting";
            this.tsbtnVideoMeeting.Size = new System.Drawing.Size(87, 27);
            this.tsbtnVideoMeeting.Text = "视频会议";
            this.tsbtnVideoMeeting.Visible = false;
            // 
            // tsbtnMapPoit
            // 
            this.tsbtnMapPoit.ForeColor = System.Drawing.Color.White;
            this.tsbtnMapPoit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMapPoit.Image")));
            this.tsbtnMapPoit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMapPoit.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMapPoit.Name = "tsbtnMapPoit";
            this.tsbtnMapPoit.Size = new System.Drawing.Size(59, 27);
            this.tsbtnMapPoit.Text = "标注";
            this.tsbtnMapPoit.Click += new System.EventHandler(this.tsbtnMapPoit_Click);
            // 
            // tsbtnMapCircle
            // 
            this.tsbtnMapCircle.ForeColor = System.Drawing.Color.White;
            this.tsbtnMapCircle.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMapCircle.Image")));
            this.tsbtnMapCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMapCircle.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMapCircle.Name = "tsbtnMapCircle";
            this.tsbtnMapCircle.Size = new System.Drawing.Size(59, 27);
            this.tsbtnMapCircle.Text = "圈选";
            this.tsbtnMapCircle.Click += new System.EventHandler(this.tsbtnMapCircle_Click);
            // 
            // tsbtnMapFence
            // 
            this.tsbtnMapFence.ForeColor = System.Drawing.Color.White;
            this.tsbtnMapFence.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMapFence.Image")));
            this.tsbtnMapFence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMapFence.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMapFence.Name = "tsbtnMapFence";
            this.tsbtnMapFence.Size = new System.Drawing.Size(87, 27);
            this.tsbtnMapFence.Text = "电子围栏";
            this.tsbtnMapFence.Click += new System.EventHandler(this.tsbtnMapFence_Click);
            // 
            // tsbtnMapTraffic
            // 
            this.tsbtnMapTraffic.ForeColor = System.Drawing.Color.White;
            this.tsbtnMapTraffic.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMapTraffic.Image")));
            this.tsbtnMapTraffic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMapTraffic.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMapTraffic.Name = "tsbtnMapTraffic";
            this.tsbtnMapTraffic.Size = new System.Drawing.Size(59, 27);
            this.tsbtnMapTraffic.Text = "路况";
            this.tsbtnMapTraffic.Visible = false;
            this.tsbtnMapTraffic.Click += new System.EventHandler(this.tsbtnMapTraffic_Click);
            // 
            // tsbtnMapTestLen
            // 
            this.tsbtnMapTestLen.ForeColor = System.Drawing.Color.White;
            this.tsbtnMapTestLen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMapTestLen.Image")));
            this.tsbtnMapTestLen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMapTestLen.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnMapTestLen.Name = "tsbtnMapTestLen";
            this.tsbtnMapTestLen.Size = new System.Drawing.Size(59, 27);
            this.tsbtnMapTestLen.Text = "测量";
            this.tsbtnMapTestLen.Click += new System.EventHandler(this.tsbtnMapTestLen_Click);
            // 
            // tsbtnWin1
            // 
            this.tsbtnWin1.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin1.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin1.Image")));
            this.tsbtnWin1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin1.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnWin1.Name = "tsbtnWin1";
            this.tsbtnWin1.Size = new System.Drawing.Size(67, 27);
            this.tsbtnWin1.Text = "1分屏";
            this.tsbtnWin1.Click += new System.EventHandler(this.picWin1_Click);
            // 
            // tsbtnWin4
            // 
            this.tsbtnWin4.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin4.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin4.Image")));
            this.tsbtnWin4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin4.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnWin4.Name = "tsbtnWin4";
            this.tsbtnWin4.Size = new System.Drawing.Size(67, 27);
            this.tsbtnWin4.Text = "4分屏";
            this.tsbtnWin4.Click += new System.EventHandler(this.picWin4_Click);
            // 
            // tsbtnWin6
            // 
            this.tsbtnWin6.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin6.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin6.Image")));
            this.tsbtnWin6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin6.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnWin6.Name = "tsbtnWin6";
            this.tsbtnWin6.Size = new System.Drawing.Size(67, 27);
            this.tsbtnWin6.Text = "6分屏";
            this.tsbtnWin6.Click += new System.EventHandler(this.picWin6_Click);
            // 
            // tsbtnWin9
            // 
            this.tsbtnWin9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnWin9.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.tsbtnWin9.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin9.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin9.Image")));
            this.tsbtnWin9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin9.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbtnWin9.Name = "tsbtnWin9";
            this.tsbtnWin9.Size = new System.Drawing.Size(67, 27);
            this.tsbtnWin9.Text = "9分屏";
            this.tsbtnWin9.Click += new System.EventHandler(this.picWin9_Click);
            // 
            // tsbtnWin16
            // 
            this.tsbtnWin16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnWin16.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin16.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin16.Image")));
            this.tsbtnWin16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin16.Name = "tsbtnWin16";
            this.tsbtnWin16.Size = new System.Drawing.Size(75, 27);
            this.tsbtnWin16.Text = "16分屏";
            this.tsbtnWin16.Click += new System.EventHandler(this.picWin16_Click);
            // 
            // tsbtnWin25
            // 
            this.tsbtnWin25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnWin25.ForeColor = System.Drawing.Color.White;
            this.tsbtnWin25.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWin25.Image")));
            this.tsbtnWin25.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWin25.Name = "tsbtnWin25";
            this.tsbtnWin25.Size = new System.Drawing.Size(75, 27);
            this.tsbtnWin25.Text = "25分屏";
            this.tsbtnWin25.Click += new System.EventHandler(this.tsbtnWin36_Click);
            // 
            // tsbtnPtz
            // 
            this.tsbtnPtz.ForeColor = System.Drawing.Color.White;
            this.tsbtnPtz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPtz.Name = "tsbtnPtz";
            this.tsbtnPtz.Size = new System.Drawing.Size(41, 27);
            this.tsbtnPtz.Text = "云台";
            this.tsbtnPtz.Click += new System.EventHandler(this.tsbtnPtz_Click);
            // 
            // btnShoeOnline
            // 
            this.btnShoeOnline.ForeColor = System.Drawing.Color.White;
            this.btnShoeOnline.Image = ((System.Drawing.Image)(resources.GetObject("btnShoeOnline.Image")));
            this.btnShoeOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShoeOnline.Name = "btnShoeOnline";
            this.btnShoeOnline.Size = new System.Drawing.Size(59, 27);
            this.btnShoeOnline.Text = "在线";
            this.btnShoeOnline.Click += new System.EventHandler(this.btnShoeOnline_Click);
            // 
            // btnShowDevAll
            // 
            this.btnShowDevAll.ForeColor = System.Drawing.Color.White;
            this.btnShowDevAll.Image = ((System.Drawing.Image)(resources.GetObject("btnShowDevAll.Image")));
            this.btnShowDevAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowDevAll.Name = "btnShowDevAll";
            this.btnShowDevAll.Size = new System.Drawing.Size(59, 27);
            this.btnShowDevAll.Text = "所有";
            this.btnShowDevAll.Click += new System.EventHandler(this.btnShowDevAll_Click);
            // 
            // UC_TalkRealVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContent);
            this.Name = "UC_TalkRealVideo";
            this.Size = new System.Drawing.Size(1694, 689);
            this.Load += new System.EventHandler(this.UC_RealVideo_Load);
            this.splitContent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).EndInit();
            this.splitContent.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMenu;
        /// <summary>
        /// This is the DotNetBar splitter docked right. The layout methods set Expanded and Visible
        /// on it to show or hide the side panel.
        /// </summary>
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        /// <summary>
        /// This side panel holds the map or the single-window grid, depending on the layout.
        /// </summary>
        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.ToolStripButton tsbtnManyTalk;
        private System.Windows.Forms.ToolStripButton tsbtnMIbroadcast;
        private System.Windows.Forms.ToolStripButton tsbtnAudioMeeting;
        private System.Windows.Forms.ToolStripButton tsbtnVideoMeeting;
        private System.Windows.Forms.ToolStripButton tsbtnMapCircle;
        private System.Windows.Forms.ToolStripButton tsbtnMapFence;
        private System.Windows.Forms.ToolStripButton tsbtnMapTraffic;
        private System.Windows.Forms.ToolStripButton tsbtnMapTestLen;
        private System.Windows.Forms.ToolStripButton tsbtnWin1;
        private System.Windows.Forms.ToolStripButton tsbtnWin4;
        private System.Windows.Forms.ToolStripButton tsbtnWin6;
        private System.Windows.Forms.ToolStripButton tsbtnWin9;
        private System.Windows.Forms.ToolStripButton tsbtnWin16;
        private System.Windows.Forms.ToolStripButton tsbtnPtz;
        private System.Windows.Forms.ToolStripButton btnShowDevAll;
        private System.Windows.Forms.ToolStripButton btnShoeOnline;
        /// <summary>
        /// Panel1 receives the device tree from DisGisMap, and Panel2 holds the menu, the video
        /// panel, the splitter and the map panel.
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContent;
        public System.Windows.Forms.ToolStrip tsMenu;
        /// <summary>
        /// This main content panel holds the grid or the map, depending on the layout.
        /// </summary>
        public System.Windows.Forms.Panel pnlVideo;
        public System.Windows.Forms.ToolStripButton tsbtnMapPoit;
        private System.Windows.Forms.ToolStripButton tsbtnWin25;
    }
}
