/*
 * Runs the audio talk group view: it sets up the media room on the shared network client and shows
 * one tile per device in a scrolling panel. It also follows the server's event callbacks and
 * handles applying to talk, pausing received audio and sending silent frames on a timer. Callbacks
 * can arrive off the UI thread, so NewPeer, NewConsumer and ClosePeer marshal through Invoke
 * before they touch ucPeerList, the dictionary of tiles keyed by peer id. GroupName is the shared
 * room key: CreateGroup sets it, every callback for another room is ignored, and UcClose clears
 * it. Callers should set TalkGroupType, NodeModeExList and isCreator before Load, and must call
 * UcClose to drop the callback subscription taken in the constructor.
 */
using Client.CommUI;
using Client.Comm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using LocalConfig = Client.Comm.LocalConfig;
using Client.Comm.Model;
using Client.Devices.MCS8;
using VideoEnum = Client.Comm.VideoEnum;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.LocalMedia;
using Client.Comm.Language;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing;
using CxFlatUI;
using NAudio.Mixer;
using Client.Devices.Interface;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;
namespace Client.Video.Meeting.Audio
{
    public partial class UC_AudioMain : UserControl, IMeeting
    {
        #region 远程库-net_client相关的变量定义

        /// <summary>
        /// The shared network client as it was when the constructor ran; it stays null if
        /// DataAccess.INetClient was null then.
        /// </summary>
        private Client.Devices.Interface.INetClient INetClient;

        #endregion

        #region 全局变量定义

        /// <summary>
        /// Devices chosen for the group. Load reads it to create tiles, SendJoinRoom2OtherDev reads
        /// it to invite devices, and UcClose reads it to build the meetingOut device list.
        /// </summary>
        public List<NodeModeEx> NodeModeExList;//选中播放的树节点列表

        /// <summary>
        /// When true, a DevOnLine callback sends the join-room invitation, and UcClose sends a
        /// meetingOut notice to the other devices.
        /// </summary>
        public bool isCreator = true;

        /// <summary>
        /// Icon paths under the program folder. Load sets an icon only if its file exists, but the
        /// click handlers assign these paths without checking.
        /// </summary>
        string strOpenSoudPath = Application.StartupPath + @"\images\ico\opensoud.png";

        string strCloseSoudPath = Application.StartupPath + @"\images\ico\closesoud.png";

        string strOpenTalkPath = Application.StartupPath + @"\images\ico\opentalk.png";

        string strCloseTalkPath = Application.StartupPath + @"\images\ico\closetalk.png";

        /// <summary>
        /// Controls whether the talk button is shown, which produce flags CreateGroup sends, how
        /// ClosePeer handles a departing peer, and whether an OtherStopTalk triggers an automatic
        /// new talk request.
        /// </summary>
        public VideoEnum.TalkGroupType TalkGroupType;

        /// <summary>
        /// Room id used as the filter for every callback; it stays empty until CreateGroup runs and
        /// is emptied again by UcClose.
        /// </summary>
        public string GroupName = "";

        /// <summary>
        /// 响应控件集合列表，以产生者 DevModel.szIDNO 为键
        /// </summary>
        Dictionary<string, UC_AudioPeer> ucPeerList = new Dictionary<string, UC_AudioPeer>();

        /// <summary>
        /// Reset to the current time each time CreateGroup runs.
        /// </summary>
        DateTime CreateTime = DateTime.Now;

        #endregion
        #region 事件处理

        /// <summary>
        /// Raised with this control when the server sends a meetingOut notice whose roomId matches
        /// GroupName.
        /// </summary>
        public event UcCloseDelegate OnUcClose;
        /// <summary>
        /// True from the moment a talk request starts until the request fails or talking stops.
        /// While it is true the silent-audio timer does nothing, and it blocks the automatic
        /// re-request after OtherStopTalk.
        /// </summary>
        public bool isTalking = false;

        public event UcCloseDelegate OnUcStatus;
        #endregion 

        #region  自定义函数

        /// <summary>
        /// Registers for network callbacks as soon as the control is built, so events can reach it
        /// before Load. UcClose is the only place that unregisters.
        /// </summary>
        public UC_AudioMain()
        {
            InitializeComponent();
            // If no shared client exists yet, the control never subscribes and INetClient stays
            // null.
            if (Client.Devices.Interface.DataAccess.INetClient != null)
            {
                INetClient = Client.Devices.Interface.DataAccess.INetClient;
                Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack += new Devices.Interface.EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            }
            InitLanguage();

            // Takes the Add button style from the UI style setting in the run config, converting
            // it by cast.
            btnAdd.ButtonType = (ButtonType)(Client.Comm.LocalConfig.RunConfig.oUiStyleModel.ButtonType);
        }

        /// <summary>
        /// Sets button captions from language keys. It can be called again to refresh the text
        /// after the language changes.
        /// </summary>
        public void InitLanguage()
        {
            this.btnAppTalk.Text = Client.Comm.Language.LanguageParse.GetContentByKey("96051");//快捷键直通
            this.btnAdd.Text = LanguageParse.GetContentByKey("10034");//添加
        }

        /// <summary>
        /// Builds the first set of tiles and starts the timer. TalkGroupType and NodeModeExList
        /// must already be set, because this method reads them only once.
        /// </summary>
        private void UC_AudioMain_Load(object sender, EventArgs e)
        {
            this.Resize += new EventHandler(UC_VideoMain_Resize);
            // Adds the local device first, so it gets grid slot 0. NewPeerByNodeModeEx marks it
            // Online because its id matches the current node.
            if (Utils.oCureNodeModeEx != null)
            {
                this.NewPeerByNodeModeEx(Utils.oCureNodeModeEx);
            }


            if (TalkGroupType == VideoEnum.TalkGroupType.AudTalkSingleGroup || TalkGroupType == VideoEnum.TalkGroupType.AudTalkAppointGroup)
            {
                btnAppTalk.Visible = true;

                if (NodeModeExList != null && NodeModeExList.Count > 0)
                {
                    // Hides the panel while tiles are added in a batch and shows it again
                    // afterwards, so it is not redrawn once per tile.
                    pnlContent.Visible = false;
                    // Puts online devices first (nOnline descending) so they fill the first grid
                    // slots. For example, nOnline values 1,0,1 give the order 1,1,0.
                    List<NodeModeEx> NodeModeExLis2 = (from m in NodeModeExList
                                                       orderby m.oDvsModel.nOnline descending
                                                       select m).ToList();
                    foreach (var vv in NodeModeExLis2)
                    {
                        // Skips the logged-in device. Any other id that already has a tile would
                        // only have its status reset by NewPeer.
                        if (vv.oDvsModel.szIDNO != Utils.oCureLoginModel.DevId)
                        {
                        NewPeerByNodeModeEx(vv);
                        }
                    }
                    pnlContent.Visible = true;
                }
            }
            else
            {
                btnAppTalk.Visible = false;
            }

            // The sound and talk icons start in the open state, matching isSound and isTalking
            // values of true.
            if (System.IO.File.Exists(strOpenSoudPath))
            {
                this.picSoud.ImageLocation = strOpenSoudPath;
            }

            if (System.IO.File.Exists(strOpenTalkPath))
            {
                this.picTalking.ImageLocation = strOpenTalkPath;
            }
            // Starts the silent-audio timer; the designer sets its interval to 5000 ms.
            this.timer_sendNullAudio.Start();
        }

        /// <summary>
        /// Gives the room a new name from Utils.GetUserData and asks the client to create it. The
        /// audio format comes from the run config and the video codec is fixed to H264.
        /// </summary>
        public void CreateGroup(Client.Comm.VideoEnum.TemGroupType TemGroupType)
        {
            this.GroupName = Utils.GetUserData().ToString();
            this.CreateTime = DateTime.Now;
            MediaAudioInfo oRemoteMediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
            MediaVideoInfo oRemoteMediaVideoInfo = Utils.GetMediaVideoInfo(true, "H264");
            Client.Comm.Model.TalkMediaGroup oTalkGroup = new TalkMediaGroup();
            oTalkGroup.TemGroupType = TemGroupType;
            oTalkGroup.GroupName = this.GroupName;
            oTalkGroup.isAuto2Product = true;
            VideoEnum.TalkGroupType TalkGroupTypeTemp = this.TalkGroupType;
            // Picks produce flags by group type. Double groups send audio, AudAndVid groups send
            // audio and video, Single groups prepare audio but keep it paused until a talk is
            // granted, and Appoint groups send audio unpaused.
            switch (this.TalkGroupType)
            {
                case VideoEnum.TalkGroupType.AudTalkDoubleGroup:
                    {
                        oTalkGroup.isAudioProduct = true;
                        oTalkGroup.isAudioProductPause = false;
                        oTalkGroup.isVideoProduct = false;
                        oTalkGroup.isVideoProductPause = true;
                        break;
                    }
                case VideoEnum.TalkGroupType.AudAndVidTalkDoubleGroup:
                    {
                        oTalkGroup.isAudioProduct = true;
                        oTalkGroup.isAudioProductPause = false;
                        oTalkGroup.isVideoProduct = true;
                        oTalkGroup.isVideoProductPause = false;
                        break;
                    }
                case VideoEnum.TalkGroupType.AudTalkSingleGroup:
                    {
                        oTalkGroup.isAudioProduct = true;
                        oTalkGroup.isAudioProductPause = true;
                        oTalkGroup.isVideoProduct = false;
                        oTalkGroup.isVideoProductPause = true;
                        break;
                    }
                case VideoEnum.TalkGroupType.AudTalkAppointGroup:
                    {
                        oTalkGroup.isAudioProduct = true;
                        oTalkGroup.isAudioProductPause = false;
                        oTalkGroup.isAuto2Product = true;
                        oTalkGroup.isVideoProduct = false;
                        oTalkGroup.isVideoProductPause = true;
                        // An Appoint group is created on the server as a Single group type, while
                        // this.TalkGroupType stays Appoint for the local logic.
                        TalkGroupTypeTemp = VideoEnum.TalkGroupType.AudTalkSingleGroup;
                        break;
                    }
                // Any other group type leaves the produce flags at the TalkMediaGroup defaults.
                default:
                    {
                        break;
                    }
            }
            // The group is always sent marked as created by this client, whatever the isCreator
            // field holds.
            oTalkGroup.isCreator = 1;
            INetClient.CreateMediaRoomData(oTalkGroup, TalkGroupTypeTemp, oRemoteMediaAudioInfo, oRemoteMediaVideoInfo);
        }

        private void UC_VideoMain_Resize(object sender, EventArgs e)
        {
            OrderUI();
        }

        /// <summary>
        /// Centres the talk button, then lays every tile out again. It empties ucPeerList and adds
        /// the tiles back one by one, because SetUcPeerPoint uses the current dictionary count as
        /// the next slot.
        /// </summary>
        public void OrderUI()
        {
            // For example, a panel 1015 wide and a button 142 wide give Left = 507 - 71 = 436.
            btnAppTalk.Left = pnlContent.Width / 2 - btnAppTalk.Width / 2;
       
            if (ucPeerList.Values.Count > 0)
            {
                int colnum = (pnlContent.Width - 10) / (ucPeerList.First().Value.Width + 5);//列数,根据可视窗口的宽度来计算需要的控件数量
                List<UC_AudioPeer> PeerList = new List<UC_AudioPeer>();
                PeerList.AddRange(ucPeerList.Values);
                // The dictionary must be empty here so the first tile placed gets slot 0 and the
                // rest follow in order.
                ucPeerList.Clear();
                pnlContent.Visible = false;
                foreach (UC_AudioPeer item in PeerList)
                {
                    SetUcPeerPoint(item);
                    ucPeerList.Add(item.oPeerModel.id, item);
                }
                pnlContent.Visible = true;
            }
        }

        #region 回调处理
        //适合于只有一个正在讲话者的群
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            // Drops events for any other room. After UcClose empties GroupName, only events with
            // an empty group name still get past this check.
            if (oEventCallBackModel.GroupName != this.GroupName)
            {
                return;
            }
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case VideoEnum.EventCallBackModelType.NewPeer:
                    {
                        NewPeer(oEventCallBackModel, UC_AudioPeer.PeerStatus.Online);
                        break;
                    }
                case VideoEnum.EventCallBackModelType.NewConsumer:
                    {
                        NewConsumer(oEventCallBackModel, UC_AudioPeer.PeerStatus.Online);
                        break;
                    }
                case VideoEnum.EventCallBackModelType.ClosePeer:
                    {
                        ClosePeer(oEventCallBackModel, UC_AudioPeer.PeerStatus.Offline);
                        break;
                    }
                // When a device comes online, the creator sends the join invitation again. A
                // background task then asks the server for the room's peer list and marks each
                // listed device Online.
                case VideoEnum.EventCallBackModelType.DevOnLine:
                    {
                        if (this.isCreator)
                        {
                            this.SendJoinRoom2OtherDev();
                        }

                        Task.Factory.StartNew(() =>
                        {
                            // Builds the request body by joining strings around GroupName.
                            // GetMsgFromServer blocks, which is why this call runs on a task.
                            string strMsg = Client.Devices.Interface.DataAccess.INetClient.GetMsgFromServer(GroupName, "getPeerList", "{ \"roomId\":\"" + GroupName + "\"}");
                            Client.Devices.MCS8.Model.ResponseModel modelResponse = JsonHelper.JsonToObject<Client.Devices.MCS8.Model.ResponseModel>(strMsg);
                            if (modelResponse != null)
                            {
                                // The response's data field is turned back into a string and
                                // parsed a second time as a RoomPeerList.
                                RoomPeerList modelRoomPeerList = JsonHelper.JsonToObject<RoomPeerList>(modelResponse.data.ToString());
                                if (modelRoomPeerList != null&&modelRoomPeerList.peerList!=null&&modelRoomPeerList.peerList.Count>0)
                                {
                                    foreach (Client.Comm.Model.PeerModel peerModel in modelRoomPeerList.peerList)
                                    {
                                        this.UpdateDevStatus(peerModel.devId, UC_AudioPeer.PeerStatus.Online);
                                    }
                                }
                            }
                        });
                        break;
                    }
                // Our own talk was granted, so the local device's tile shows Talking.
                case VideoEnum.EventCallBackModelType.NewTalker:
                    {
                        UpdateDevStatus(Utils.oCureLoginModel.DevId, UC_AudioPeer.PeerStatus.Talking);
                        break;
                    }
                     // Both cases return the local tile to Online, except in Appoint groups, where
                     // the tile is left unchanged.
                     case VideoEnum.EventCallBackModelType.StopTalk:
                    case VideoEnum.EventCallBackModelType.TalkTimeOut:
                        {
                        
                        if (TalkGroupType != VideoEnum.TalkGroupType.AudTalkAppointGroup)
                        {
                            UpdateDevStatus(Utils.oCureLoginModel.DevId, UC_AudioPeer.PeerStatus.Online);
                        }
                        break;
                    }
                // Shows the remote talker's tile as Talking. If a consumer exists for its
                // producerId, it also flags that device's PCM players for the given channel as
                // talking, using an empty string when no channel is given.
                case VideoEnum.EventCallBackModelType.OtherNewTalker:
                    {
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            NewTalker modelNewTalker = (oEventCallBackModel.ModelEx as NewTalker);
                            if (modelNewTalker != null)
                            {
                                string DevId = modelNewTalker.devId;
                                UpdateDevStatus(DevId, UC_AudioPeer.PeerStatus.Talking);
                                if (Client.Devices.MCS8.MediaGroupDatapool.GetConsumerModel(modelNewTalker.producerId) != null)
                                {
                                    string channelId = "";
                                    if (modelNewTalker.channelId!= null)
                                    {
                                        channelId = modelNewTalker.channelId;
                                    }
                                    List<PcmPlayer> ListPcmPlayer = PcmPlayerList.GetListbyId(modelNewTalker.devId, channelId);
                                    if (ListPcmPlayer != null)
                                    {
                                        foreach (var vv in ListPcmPlayer)
                                        {
                                            vv.isTalking = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                // Runs two passes over ModelEx. The first treats it as a NewTalker and resets that
                // tile and all of the device's PCM players. The second treats ModelEx's string
                // form as a device id. Neither pass moves an Offline tile back to Online.
                case VideoEnum.EventCallBackModelType.TalkOver:
                    {
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            NewTalker modelTalker = (oEventCallBackModel.ModelEx as NewTalker);
                            if (modelTalker != null)
                            {
                                string TalkerDevId = modelTalker.devId;
                                if (ucPeerList.ContainsKey(TalkerDevId) && ucPeerList[TalkerDevId].bPeerStatus != UC_AudioPeer.PeerStatus.Offline)
                                {
                                    UpdateDevStatus(TalkerDevId, UC_AudioPeer.PeerStatus.Online);
                                }
                                List<PcmPlayer> ListPcmPlayer = PcmPlayerList.GetListbyDevId(TalkerDevId);
                                if (ListPcmPlayer != null)
                                {
                                    foreach (var vv in ListPcmPlayer)
                                    {
                                        vv.isTalking = false;
                                    }
                                }
                            }
                        }
                        if (oEventCallBackModel.ModelEx != null)
                        {
                            // Uses ModelEx.ToString() directly as the dictionary key.
                            string DevId =(oEventCallBackModel.ModelEx.ToString());
                            if (ucPeerList.ContainsKey(DevId))
                            {
                                if (ucPeerList[DevId].bPeerStatus != UC_AudioPeer.PeerStatus.Offline)
                                {
                                    UpdateDevStatus(DevId, UC_AudioPeer.PeerStatus.Online);
                                }
                            }
                        }
                        break;
                    }
                
                // When the server says our own room is closed, raises OnUcClose so the host can
                // dispose of this view.
                case VideoEnum.EventCallBackModelType.myMeetingOutNotice:
                    {
                        MeetingOut modelMeetingOut = oEventCallBackModel.ModelEx as MeetingOut;
                        if (modelMeetingOut.roomId == this.GroupName)
                        {
                            if (this.OnUcClose != null)
                            {
                                OnUcClose(this);
                            }
                        }
                        break;
                    }
                default:
                    break;


            }

            // OtherStopTalk is not handled in the switch. Here, in an Appoint group, a background
            // task waits 2 s and, if we are still not talking, clicks the talk button on the UI
            // thread to apply to talk again.
            if (oEventCallBackModel.bEventCallBackModelType == VideoEnum.EventCallBackModelType.OtherStopTalk)
            {
                new Task(() =>
                {
                    Thread.Sleep(2000);
                    if (this.isTalking == false && TalkGroupType == VideoEnum.TalkGroupType.AudTalkAppointGroup)
                    {
                        UISync.Execute(() =>
                        {
                            btnAppTalk_Click(null, null);
                        });
                    }
                }).Start();
            }
        }

        /// <summary>
        /// Wraps a tree node in a synthetic NewPeer event. Only the current local node starts
        /// Online; other devices start Offline until server events update them.
        /// Utils.oCureNodeModeEx must not be null here.
        /// </summary>
        private void NewPeerByNodeModeEx(NodeModeEx oNodeModeEx)
        {
            EventCallBackModel oEventCallBackModel = new EventCallBackModel();
            Client.Devices.MCS8.Model.PeerModel modelPeer = new Client.Devices.MCS8.Model.PeerModel();
            modelPeer.id = oNodeModeEx.oDvsModel.szIDNO;
            modelPeer.DeviceId = oNodeModeEx.oDvsModel.szIDNO;
            modelPeer.displayName = oNodeModeEx.oDvsModel.szName;
            oEventCallBackModel.ModelEx = modelPeer;
            UC_AudioPeer.PeerStatus ucAudioPeerStatus = UC_AudioPeer.PeerStatus.Offline;
            if (oNodeModeEx.oDvsModel.szIDNO == Utils.oCureNodeModeEx.oDvsModel.szIDNO)
            {
                ucAudioPeerStatus = UC_AudioPeer.PeerStatus.Online;
            }
            this.NewPeer(oEventCallBackModel, ucAudioPeerStatus);
        }

        /// <summary>
        /// Creates a tile for an unknown peer id, or only updates the status of an existing tile.
        /// Calls from other threads re-enter through Invoke with the same arguments.
        /// </summary>
        private void NewPeer(EventCallBackModel oEventCallBackModel, UC_AudioPeer.PeerStatus ucAudioPeerStatus)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate newPeerDelegate = new NewPeerDelegate(NewPeer);
                this.Invoke(newPeerDelegate, new object[] { oEventCallBackModel, ucAudioPeerStatus });
            }
            else
            {
                Client.Devices.MCS8.Model.PeerModel modelPeer = oEventCallBackModel.ModelEx as Client.Devices.MCS8.Model.PeerModel;
                if (modelPeer != null)
                {
                    if (!ucPeerList.ContainsKey(modelPeer.id))
                    {
                        string displayName = modelPeer.id;
                        // A name found in the device tree replaces the displayName the event
                        // carried.
                        NodeModeEx oNodeModeEx = Client.DataPool.TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.ND_DEV, modelPeer.id);
                        if (oNodeModeEx != null)
                        {
                            modelPeer.displayName = oNodeModeEx.oDvsModel.szName;
                        }
                        UC_AudioPeer ucPeer = new UC_AudioPeer();
                        ucPeer.OnKickOutDev += new UC_AudioPeer.KickOutDevDelegate(UcPeer_OnKickOutDev);
                        ucPeer.GroupName = this.GroupName;
                        ucPeer.OnucAudioPeerClick += new UC_AudioPeer.ucAudioPeerClickDelegate(UcPeer_OnucAudioPeerClick);

                        ucPeer.OrderIndex++;
                        ucPeer.oPeerModel = modelPeer;
                        this.pnlContent.Controls.Add(ucPeer);
                        // The size must be set before SetUcPeerPoint, because the grid position is
                        // worked out from the tile's Width and Height.
                        ucPeer.Size = new Size(126, 121);
                        // The tile is placed before it is added to the dictionary, so its slot
                        // index equals the count before adding; the first tile gets slot 0.
                        this.SetUcPeerPoint(ucPeer);
                        ucPeerList.Add(ucPeer.oPeerModel.id, ucPeer);
                        ucPeer.UpdateStatus(ucAudioPeerStatus);
                    }
                    else
                    {
                        ucPeerList[modelPeer.id].UpdateStatus(ucAudioPeerStatus);
                    }
                }
            }
        }

        /// <summary>
        /// The same signature is used to marshal NewPeer, NewConsumer and ClosePeer onto the UI
        /// thread.
        /// </summary>
        delegate void NewPeerDelegate(EventCallBackModel oEventCallBackModel, UC_AudioPeer.PeerStatus ucAudioPeerStatus);

        /// <summary>
        /// A tile asked to remove its device; the grid is rebuilt so the remaining tiles close the
        /// gap.
        /// </summary>
        private void UcPeer_OnKickOutDev(UC_AudioPeer ucPeer)
        {
            this.pnlContent.Controls.Remove(ucPeer);
            ucPeerList.Remove(ucPeer.oPeerModel.id);
            this.OrderUI();
        }

        /// <summary>
        /// Unchecks every tile, including the one that was clicked.
        /// </summary>
        private void UcPeer_OnucAudioPeerClick(UC_AudioPeer ucAudioPeer)
        {
            foreach (UC_AudioPeer item in ucPeerList.Values)
            {
                item.UcCheck(false);
            }
        }

        /// <summary>
        /// Attaches a server consumer to the tile of its peerId. A consumer whose peer has no tile
        /// is ignored.
        /// </summary>
        private void NewConsumer(EventCallBackModel oEventCallBackModel, UC_AudioPeer.PeerStatus ucAudioPeer)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate newPeerDelegate = new NewPeerDelegate(NewConsumer);
                this.Invoke(newPeerDelegate, new object[] { oEventCallBackModel, ucAudioPeer });
            }
            else
            {
                ConsumerModel modelConsumer = oEventCallBackModel.ModelEx as ConsumerModel;
                if (modelConsumer != null)
                {
                    if (ucPeerList.ContainsKey(modelConsumer.peerId))
                    {
                        ucPeerList[modelConsumer.peerId].AddConsumerModel(modelConsumer);
                    }

                }
            }

        }

        /// <summary>
        /// Removes the tile in Double and Appoint groups. In Single groups it keeps the tile and
        /// shows it Offline, so the device stays listed. Exceptions are logged and not rethrown.
        /// </summary>
        private void ClosePeer(EventCallBackModel oEventCallBackModel, UC_AudioPeer.PeerStatus ucAudioPeer)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate newPeerDelegate = new NewPeerDelegate(ClosePeer);
                this.Invoke(newPeerDelegate, new object[] { oEventCallBackModel, ucAudioPeer });
            }
            else
            {
                try
                {
                    ClosePeerModel modelClosePeer = oEventCallBackModel.ModelEx as ClosePeerModel;
                    if (modelClosePeer == null)
                    {
                        return;
                    }
                    // Checks the room again using the payload's own roomId, in addition to the
                    // event's GroupName check.
                    if (modelClosePeer.roomId != GroupName)
                    {
                        return;
                    }
                        switch (TalkGroupType)
                    {
                        case VideoEnum.TalkGroupType.AudTalkDoubleGroup:
                        case VideoEnum.TalkGroupType.AudTalkAppointGroup:
                            {
                                if (modelClosePeer != null)
                                {
                                    if (ucPeerList.ContainsKey(modelClosePeer.peerId))
                                    {
                                        // Stops looping right after the removal, because the
                                        // Controls collection has changed and the foreach cannot
                                        // go on.
                                        foreach (Control oTemCtl in pnlContent.Controls)
                                        {
                                            UC_AudioPeer oAudioPeer = oTemCtl as UC_AudioPeer;
                                            if (oAudioPeer != null)
                                            {
                                                if (oAudioPeer.oPeerModel != null)
                                                {
                                                    if (oAudioPeer.oPeerModel.id == modelClosePeer.peerId)
                                                    {
                                                        this.pnlContent.Controls.Remove(oTemCtl);
                                                        ucPeerList.Remove(modelClosePeer.peerId);
                                                        this.OrderUI();
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        case VideoEnum.TalkGroupType.AudTalkSingleGroup:
                            {
                                if (modelClosePeer != null)
                                {
                                    if (ucPeerList.ContainsKey(modelClosePeer.peerId))
                                    {
                                        ucPeerList[modelClosePeer.peerId].UpdateStatus(UC_AudioPeer.PeerStatus.Offline);
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                catch (Exception e)
                {
                    LogManager.WriteErrorLog(e.Message);
                }
            }
         
        }

        /// <summary>
        /// Places a tile in a grid of tile-sized cells with 10 px gaps, centred across the panel.
        /// For example, with width 1015 and a 126x121 tile: colnum = 1005/131 = 7 and x =
        /// (1015-952)/2 = 31. The ninth tile (count 8) then gets colindex 1 and rowindex 1, so it
        /// lands at (167, 141); colindex counts rows and rowindex counts columns.
        /// </summary>
        private void SetUcPeerPoint(UC_AudioPeer ucPeer)
        {
            int x = 10;
            int colnum = (pnlContent.Width - 10) / (ucPeer.Width + 5);//列数,根据可视窗口的宽度来计算需要的控件数量
            // A panel narrower than one tile would give 0 columns and cause a division by zero
            // below, so at least one column is used.
            if (colnum == 0)
            {
                colnum = 1;
            }
            x = (pnlContent.Width - (colnum * 10 + colnum * ucPeer.Width)) / 2;
            int colindex = (ucPeerList.Count) / colnum;
            int rowindex = ucPeerList.Count % colnum;
            int pointx = rowindex * ucPeer.Width + rowindex * 10 + x;
            int pointy = colindex * ucPeer.Height + colindex * 10 + 10;
            ucPeer.Location = new Point(pointx, pointy);
        }

        /// <summary>
        /// Ids with no tile are ignored, so status events for devices not shown here have no
        /// effect.
        /// </summary>
        private void UpdateDevStatus(string DevId, UC_AudioPeer.PeerStatus ucAudioPeerStatus)
        {
            if (ucPeerList.ContainsKey(DevId))
            {
                ucPeerList[DevId].UpdateStatus(ucAudioPeerStatus);
            }
        }

        #endregion 回调处理
        #region ==================[提供给外界调用的函数]===============

        /// <summary>
        /// Shuts down in this order: unsubscribe, close each tile, leave the room, clear the room's
        /// PCM players and, if creator, tell the others the meeting is over. GroupName is cleared
        /// and the timer stopped last.
        /// </summary>
        public void UcClose()
        {
            // Removing a new delegate instance works because delegate equality compares the target
            // and the method.
            Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack -= new Devices.Interface.EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            if (ucPeerList != null)
            {
                if (ucPeerList.Values!=null)
                {
                    foreach (var vv in ucPeerList.Values)
                    {
                        vv.UcClose();
                    }
                }
            }

            if (INetClient != null)
            {
                INetClient.LeaveRoom(GroupName);
            }
            PcmPlayerList.ClearByRoomId(GroupName);
            if (isCreator)
            {
                MeetingOut oMeetingOut = new MeetingOut();
                oMeetingOut.roomId = GroupName;
                if (Client.Comm.Utils.oCureNodeModeEx != null)
                {
                    oMeetingOut.creatorId = Client.Comm.Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                }
                oMeetingOut.devList = new List<string>();
                // Lists every selected device except the logged-in one, whether it is online or
                // not.
                foreach (var vv in NodeModeExList)
                {
                    if (vv.oDvsModel.szIDNO != Utils.oCureLoginModel.DevId)
                    {
                        oMeetingOut.devList.Add(vv.oDvsModel.szIDNO);
                    }
                }
               INetClient.SendMsg2Server("", "meetingOut", oMeetingOut);
            }
            this.GroupName = "";
            this.timer_sendNullAudio.Stop();
        }
        #endregion 
        #region 控件事件

        /// <summary>
        /// Toggles talking. To start, it locks the button and sends applyTalk from a task; if the
        /// reply has a positive status, it shows the local tile as Talking and starts producing
        /// audio. Otherwise it restores the button and shows a timeout notice. To stop, it resets
        /// the button, calls StopTalk and sets the local tile back to Online.
        /// </summary>
        private void btnAppTalk_Click(object sender, EventArgs e)
        {
            if (!isTalking)
            {
                btnAppTalk.ButtonType = ButtonType.Security;
                btnAppTalk.Text = LanguageParse.GetContentByKey("25050");

                this.btnAppTalk.Enabled = false;
                // Set before the reply arrives so the silent-audio timer and the 2 s OtherStopTalk
                // re-request both hold back while the request is pending.
                this.isTalking = true;
                new Task(() =>
                {
                    string msg = this.INetClient.GetMsgFromServer(this.GroupName, "applyTalk", null);
                    string strInfo = LanguageParse.GetContentByKey("96196");//申请讲话超时
                    if (msg != null)
                    {
                            Client.Comm.Model.ResponseModel<ApplyTalkResult> oResponse = JsonHelper.JsonToObject<Client.Comm.Model.ResponseModel<ApplyTalkResult>>(msg);
                            // The task thread cannot update controls directly, so button and tile
                            // updates go through UISync.Execute.
                            UISync.Execute(() =>
                            {
                                // A missing reply, missing data or a status of zero or less all
                                // count as refused.
                                if (oResponse == null || oResponse.data == null || oResponse.data.status <= 0)
                                {
                                    btnAppTalk.ButtonType = ButtonType.Platinum;
                                    btnAppTalk.Text = LanguageParse.GetContentByKey("96051");
                                    this.btnAppTalk.Enabled = true;
                                    this.isTalking = false;
                                    NotifyWindow ni = new NotifyWindow(strInfo);
                                    ni.SetDimensions(220, 60);
                                    ni.Notify(this);
                                }
                                else
                                {
                                    UpdateDevStatus(Utils.oCureLoginModel.DevId, UC_AudioPeer.PeerStatus.Talking);

                                    btnAppTalk.ButtonType = (ButtonType)5;
                                    btnAppTalk.Text = LanguageParse.GetContentByKey("96052");
                                    this.btnAppTalk.Enabled = true;
                                    this.isTalking = true;
                                    INetClient.StartProductAudio(GroupName);
                                }
                            });
                        }
                        else
                        {
                            // A null reply is handled like a refusal and shows the same timeout
                            // notice.
                            UISync.Execute(() =>
                            {
                                btnAppTalk.ButtonType = ButtonType.Platinum;
                                btnAppTalk.Text = LanguageParse.GetContentByKey("96051");
                                this.btnAppTalk.Enabled = true;
                                this.isTalking = false;
                                NotifyWindow ni = new NotifyWindow(strInfo);
                                ni.SetDimensions(220, 60);
                                ni.Notify(this);
                            });
                        }

                }).Start();
            }
            else
            {
                // Clears the flag before calling StopTalk, so later timer ticks send silent frames
                // again.
                btnAppTalk.ButtonType = ButtonType.Platinum;
                btnAppTalk.Text = LanguageParse.GetContentByKey("96051");
                this.isTalking = false;
                this.INetClient.StopTalk(GroupName);
                if (ucPeerList.ContainsKey(Utils.oCureLoginModel.DevId))
                {
                    ucPeerList[Utils.oCureLoginModel.DevId].UpdateStatus(UC_AudioPeer.PeerStatus.Online);
                }
            }
        }

        /// <summary>
        /// 向已经加入房间中的设备发送进入房间的通知
        /// </summary>
        private void SendJoinRoom2OtherDev()
        {
            // Nothing is sent when no devices were selected.
            if (NodeModeExList != null && NodeModeExList.Count > 0)
            {
                sendMsg2Other(NodeModeExList);
            }
        }

        /// <summary>
        /// 发送消息到其他设备
        /// </summary>
        /// <param name="NodeModeExList"></param>
        private void sendMsg2Other(List<NodeModeEx> NodeModeExList)
        {
            // The invitation carries the room id, the creator's id and Base64 name when a current
            // node exists, the group type, and the online selected devices other than ourselves.
            // It is sent with an empty room argument.
            JoinRoomProduct oJoinRoomProduct = new JoinRoomProduct();
            oJoinRoomProduct.roomId = this.GroupName;
            if (Utils.oCureNodeModeEx != null)
            {
                oJoinRoomProduct.creatorId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                oJoinRoomProduct.creatorName = Utils.ToBase64String(Utils.oCureNodeModeEx.oDvsModel.szName);
            }
            oJoinRoomProduct.TalkGroupType = this.TalkGroupType;
            oJoinRoomProduct.DevList = new List<string>();
            foreach (var vv in NodeModeExList)
            {
                // Devices with nOnline of zero or less are left out because they cannot join yet.
                if (vv.oDvsModel.szIDNO != Utils.oCureLoginModel.DevId && vv.oDvsModel.nOnline > 0)
                {
                    oJoinRoomProduct.DevList.Add(vv.oDvsModel.szIDNO);
                }
            }
            INetClient.SendMsg2Server("", "JoinRoomAndProduct", oJoinRoomProduct);
        }

        #endregion 控件事件

        #endregion 自定义函数

        /// <summary>
        /// Opens the device picker as a modal dialog. In Single groups it adds a tile for each
        /// chosen device, and it invites the chosen online devices whatever the group type.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Client.CommUI.frmSelectDevice frmSelectDevice = new frmSelectDevice(Client.CommUI.TreeEx.TreeType.tt_DeviceTree);
            frmSelectDevice.ShowDialog();
            if (frmSelectDevice.isOk)
            {
                if (frmSelectDevice.NodeModeExList != null)
                {
                    if (frmSelectDevice.NodeModeExList.Count > 0)
                    {
                            foreach (var vv in frmSelectDevice.NodeModeExList)
                            {
                            if (TalkGroupType == VideoEnum.TalkGroupType.AudTalkSingleGroup)
                            {
                                this.NewPeerByNodeModeEx(vv);
                            }
                        }
                        this.sendMsg2Other(frmSelectDevice.NodeModeExList);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server to pause or resume the audio we receive, and switches the icon to match.
        /// Nothing happens while there is no current node.
        /// </summary>
        private void picSoud_Click(object sender, EventArgs e)
        {
            if (Utils.oCureNodeModeEx != null)
            {
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.kind = "audio";
                if (isSound)
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server( GroupName, "pauseMediaConsumer", oMediaKind);
                    isSound = false;
                    this.picSoud.ImageLocation = strCloseSoudPath;
                }
                else
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server( GroupName, "resumeMediaConsumer", oMediaKind);
                    isSound = true;
                    this.picSoud.ImageLocation = strOpenSoudPath;
                }
            }
        }

        /// <summary>
        /// Starts true to match the open-sound icon set in Load.
        /// </summary>
        public bool isSound = true;

        /// <summary>
        /// Starts or stops producing our audio directly, without applyTalk. It shares the isTalking
        /// flag with the talk button, so the two controls affect each other's state.
        /// </summary>
        private void picTalking_Click(object sender, EventArgs e)
        {
            if (isTalking)
            {
                Client.Devices.Interface.DataAccess.INetClient.StopProductAudio( GroupName);
                isTalking = false;
                this.picTalking.ImageLocation = strCloseTalkPath;
            }
            else
            {
                Client.Devices.Interface.DataAccess.INetClient.StartProductAudio( GroupName);
                isTalking = true;
                this.picTalking.ImageLocation = strOpenTalkPath;
            }
        }

        /// <summary>
        /// Every 5 s, unless we are talking or the room has no media group, finds Online peer tiles
        /// whose device type is MCUCLIENT. For each one it sends resumeAllConsumer and pushes one
        /// silent frame into the room's media handle.
        /// </summary>
        private void timer_sendNullAudio_Tick(object sender, EventArgs e)
        {
            if (isTalking)
            {
                return;
            }
            MediaGroupEx oMediaGroup = MediaGroupDatapool.GetMediaGroupEx(this.GroupName);
            if (oMediaGroup != null)
            {
                if (ucPeerList != null)
                {
                    if (ucPeerList.Values.Count > 0)
                    {
                        List<NodeModeEx> NodeModeExList = new List<NodeModeEx>();
                        foreach (var vv in ucPeerList.Values)
                        {
                            if (Utils.oCureLoginModel!=null)
                            {
                                // Skips the tile whose DeviceId equals the login UserName.
                                if (vv.oPeerModel.DeviceId == Utils.oCureLoginModel.UserName)
                                {
                                    continue;
                                }
                            }
                            NodeModeEx CameraNodeModeEx = Client.DataPool.TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.ND_DEV, vv.oPeerModel.DeviceId);
                            if (CameraNodeModeEx != null)
                            {
                                if (CameraNodeModeEx.oDvsModel.nDevType == VideoEnum.DeviceType.MCUCLIENT)
                                {
                                if (vv.bPeerStatus == UC_AudioPeer.PeerStatus.Online)
                                {
                                    NodeModeExList.Add(CameraNodeModeEx);
                                }
                            }
                        }
                    }

                        // The size of one 20 ms frame of 16-bit samples; multiplying first keeps
                        // integer division exact. For example, 8000 Hz with 1 channel gives
                        // 8000*1*20*2/1000 = 320 bytes.
                        int AudioDataLenth = LocalConfig.RunConfig.AudioRate * LocalConfig.RunConfig.AudioChannel * 20 * 2 / 1000;
                        byte[] NullAudioData = new byte[AudioDataLenth];
                        if (Client.Devices.Interface.DataAccess.INetClient != null)
                        {
                            if (LocalConfig.RunConfig.AudioEncode == "PCMA")
                            {
                                // Zero PCM is turned into A-law bytes when the room encodes PCMA,
                                // so the silent frame uses the room's codec.
                                NullAudioData = Client.Comm.G711.aLaw.ALawEncoder.PcmProcess(NullAudioData);
                            }
                            foreach (var GbModel in NodeModeExList)
                            {
                            // One task per target device. Each task captures its own GbModel but
                            // shares NullAudioData and oMediaGroup.
                            new Task(() =>
                                {
                                    MediaKind oMediaKind = new MediaKind();
                                    oMediaKind.destDevId = GbModel.oDvsModel.szIDNO;
                                    oMediaKind.kind = "audio";
                                    oMediaKind.streamType = 0;
                                    oMediaKind.channelId = GbModel.oDeviceInfoModel.ChannelNum;
                                    oMediaKind.devId = Utils.oCureLoginModel.DevId;
                                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server( GroupName, "resumeAllConsumer", oMediaKind);
                                    // The frame goes in once per target device, so with three
                                    // qualifying peers the same silent frame is input three times
                                    // per tick.
                                    Client.Devices.MCS8.SDK.libdevsdk.MCS8_LIBDEVSDK_API_InputAudio(oMediaGroup.MediaHandle, NullAudioData, NullAudioData.Length, 0);
                                    Console.WriteLine(DateTime.Now.ToString() + "----MCS8_LIBDEVSDK_API_InputAudio GbModel.oDvsModel.szIDNO=" + GbModel.oDvsModel.szIDNO);
                                }).Start();
                            }
                        }
                    }
                }
            }
        }
    }
}
