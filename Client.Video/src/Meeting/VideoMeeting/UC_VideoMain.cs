/*
 * Shows a video meeting room as a panel of tiles: one remote tile per peer, plus this user's own
 * tile pinned to the bottom-right corner. Room events from the shared network client arrive
 * through INetClient_OnEventCBCallBack and are filtered by GroupName. Peer and consumer events are
 * marshalled onto the UI thread before tiles are added, fed or removed. Every change to the tile
 * set goes back through OrderUI and SetUcPeerPoint, which use the count of ucPeerList as the grid
 * slot for the next tile. CreateGroup opens the room, and UcClose tears it down and tells the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Client.Devices.Interface;
using Client.Comm;
using Client.Devices.MCS8.Model;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.DataPool;
using Client.CommUI;
using static Client.CommUI.TreeEx;
using Client.Devices.MCS8.LocalMedia;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;

namespace Client.Video.Meeting.VideoMeeting
{
    public partial class UC_VideoMain : UserControl,IMeeting
    {
        /// <summary>
        /// Set by CreateGroup and copied into each new tile. Only a creator re-sends invitations on
        /// middleJoin and sends meetingOut on close.
        /// </summary>
        public bool isCreator;
        /// <summary>
        /// Room id used to filter every incoming event and to address server messages. It stays
        /// empty until CreateGroup runs, and UcClose empties it again.
        /// </summary>
        public string GroupName = "";

        /// <summary>
        /// Remote tiles keyed by peer id. Its Count doubles as the layout slot index in
        /// SetUcPeerPoint, so a tile must be positioned before it is added here.
        /// </summary>
        Dictionary<string, UC_Peer> ucPeerList = new Dictionary<string, UC_Peer>();

        /// <summary>
        /// Copy of the shared client taken at construction. CreateGroup, UcClose and sendMsg2Other
        /// call through it, so it is null if no shared client existed when the control was built.
        /// </summary>
        INetClient INetClient;
        UC_MyPeer MyUCPeer = new UC_MyPeer();
        /// <summary>
        /// Column count of the tile grid, overwritten by every SetUcPeerPoint call.
        /// </summary>
        int CureColumn = 1;//当前窗口列数
        DateTime CreateTime = DateTime.Now;
        string strOpenSoudPath = Application.StartupPath + "\\images\\ico\\opensoud.png";
        string strCloseSoudPath = Application.StartupPath + "\\images\\ico\\closesoud.png";

        /// <summary>
        /// Tracks whether remote audio is playing, toggled by picSoud_Click together with the
        /// speaker icon.
        /// </summary>
        public bool isOpenSound=true;
        /// <summary>
        /// Devices that take part in the meeting. They are used as the invitation list on
        /// middleJoin and as the recipient list of meetingOut.
        /// </summary>
        public List<NodeModeEx>  NodeModeExList;
        public TalkGroupType TalkGroupType;
        public event UcCloseDelegate OnUcClose;
        public event UcCloseDelegate OnUcStatus;
        /// <summary>
        /// Subscribes to room events only when the shared client exists. UcClose removes the same
        /// handler, which relies on delegate equality of the same target and method.
        /// </summary>
        public UC_VideoMain()
        {
            InitializeComponent();
            if (Devices.Interface.DataAccess.INetClient != null)
            {
                INetClient = Devices.Interface.DataAccess.INetClient;
                Devices.Interface.DataAccess.INetClient.OnEventCBCallBack += new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            }
            this.InitLanguage();
            this.btnAdd.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
        }
        public void InitLanguage()
        {
            btnAdd.Text = Comm.Language.LanguageParse.GetContentByKey("10034");
        }
        /// <summary>
        /// Resize is hooked here, not in the constructor, so that layout only runs once the control
        /// is loaded. The own tile is added to the panel but never to ucPeerList, so it takes no
        /// grid slot.
        /// </summary>
        private void UC_Video_Load(object sender, EventArgs e)
        {
            this.Resize += new EventHandler(UC_VideoMain_Resize);
            this.pnlContent.Controls.Add(MyUCPeer);
            MyUCPeer.Width = 250;
            MyUCPeer.Height = 244;
            this.OrderUI();

            // The icon is set only if the image file exists, so a missing file leaves the box
            // blank and does not raise an error.
            if (System.IO.File.Exists(strOpenSoudPath))
            {
                picSoud.ImageLocation = strOpenSoudPath;
            }
        }
        /// <summary>
        /// GroupName must be set before the room is created, because the event filter drops any
        /// callback whose room differs from it. The group name is also given to UC_MyPeer through
        /// the class itself rather than the MyUCPeer instance.
        /// </summary>
        public void CreateGroup(TemGroupType TemGroupType)
        {
            isCreator = true;
           GroupName = Utils.GetUserData().ToString();
            UC_MyPeer.GroupName = GroupName;
            CreateTime = DateTime.Now;

            MediaAudioInfo oMediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
            MediaVideoInfo oMediaVideoInfo = Utils.GetMediaVideoInfo(true, "H264");

            TalkMediaGroup oTalkMediaGroup = new TalkMediaGroup();
            oTalkMediaGroup.TemGroupType = TemGroupType;
            oTalkMediaGroup.GroupName = GroupName;
            oTalkMediaGroup.isAuto2Product = true;
            // Chooses which audio and video streams the room produces, and whether they start
            // paused, from the TalkGroupType field. A value matching no case leaves the defaults
            // of TalkMediaGroup in place.
            switch (TalkGroupType)
            {
                case TalkGroupType.Audio:
                    oTalkMediaGroup.isAudioProduct = true;
                    oTalkMediaGroup.isAudioProductPause = false;
                    oTalkMediaGroup.isVideoProduct = false;
                    oTalkMediaGroup.isVideoProductPause = true;
                    break;
                case TalkGroupType.VideoHaveSend:
                    oTalkMediaGroup.isAudioProduct = true;
                    oTalkMediaGroup.isAudioProductPause = false;
                    oTalkMediaGroup.isVideoProduct = true;
                    oTalkMediaGroup.isVideoProductPause = false;
                    break;
                case TalkGroupType.Video:
                    oTalkMediaGroup.isAudioProduct = true;
                    oTalkMediaGroup.isAudioProductPause = true;
                    oTalkMediaGroup.isVideoProduct = false;
                    oTalkMediaGroup.isVideoProductPause = true;
                    break;
            }
            oTalkMediaGroup.isCreator = 1;
            INetClient.CreateMediaRoomData(oTalkMediaGroup,TalkGroupType.VideoHaveSend, oMediaAudioInfo, oMediaVideoInfo);
        }
        void UC_VideoMain_Resize(object sender, EventArgs e)
        {
            OrderUI();
        }
        /// <summary>
        /// Clears the dictionary and re-adds the tiles one by one, so that each SetUcPeerPoint call
        /// sees Count equal to that tile's position. This packs the remaining tiles into
        /// consecutive slots after a removal or a resize.
        /// </summary>
        public void OrderUI()
        {
            if (ucPeerList.Values.Count > 0)
            {
                List<UC_Peer> dicUcPeerList = new List<UC_Peer>();
                dicUcPeerList.AddRange(ucPeerList.Values);
                ucPeerList.Clear();
                foreach (var item in dicUcPeerList)
                {
                    this.SetUcPeerPoint(item);
                    ucPeerList.Add(item.oPeerModel.id, item);
                }
            }
            // Pins the own tile 5px from the right and 10px from the bottom. For the 747x362 panel
            // this gives (747-250-5, 362-244-10) = (492, 108).
            MyUCPeer.Location = new Point(this.pnlContent.Right - MyUCPeer.Width - 5, this.pnlContent.Height - MyUCPeer.Height - 10);
            // Keeps the own tile above any remote tile it overlaps.
            MyUCPeer.BringToFront();
        }
        /// <summary>
        /// May run off the UI thread. Only the peer, consumer and close handlers marshal themselves
        /// with Invoke.
        /// </summary>
        void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            if (oEventCallBackModel.GroupName != GroupName) return;
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.newPeer:
                    this.NewPeer(oEventCallBackModel);
                    break;
                case EventCallBackModelType.newConsumer:
                    this.NewConsumer(oEventCallBackModel);
                    break;
                case EventCallBackModelType.closePeer:
                    this.ClosePeer(oEventCallBackModel);
                    break;
                case EventCallBackModelType.middleJoin:
                    // A mid-meeting join makes the creator re-send the room invitation to everyone
                    // in NodeModeExList.
                    if (isCreator) this.SendJoinRoom2OtherDev();
                    break;
                case EventCallBackModelType.MeetingOut:
                    // Raises OnUcClose only when the meetingOut names this room, so the owner can
                    // close this control.
                    if ((oEventCallBackModel.ModelEx as MeetingOut).roomId == GroupName)
                        if (OnUcClose != null) OnUcClose.Invoke(this);
                    break;
            }
        }
        /// <summary>
        /// Shared by NewPeer, NewConsumer and ClosePeer to call themselves again on the UI thread
        /// through Invoke.
        /// </summary>
        delegate void NewPeerDelegate(EventCallBackModel oEventCallBackModel);
        void NewPeer(EventCallBackModel oEventCallBackModel)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate oNewPeerDelegate = NewPeer;
                this.Invoke(oNewPeerDelegate, oEventCallBackModel);
            }
            else
            {
                PeerModel oPeerModel = oEventCallBackModel.ModelEx as PeerModel;
                // Ignores models of the wrong type or for another room. The ContainsKey check
                // below makes a repeated newPeer for the same id a no-op.
                if (oPeerModel == null || oPeerModel.roomId != this.GroupName) return;
                if (oPeerModel != null && !ucPeerList.ContainsKey(oPeerModel.id))
                {
                    var model = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device, oPeerModel.id);
                    // Prefers the device name from the device tree over the name the peer sent,
                    // when the tree knows the id.
                    if (model != null) oPeerModel.displayName = model.oDvsModel.szName;
                    UC_Peer ucPeer = new UC_Peer();
                    ucPeer.isCreator = this.isCreator;
                    ucPeer.OnKickOutDev += new UC_Peer.KickOutDevDelegate(UcPeer_OnKickOutDev);
                    ucPeer.GroupName = this.GroupName;
                    ucPeer.Width = 352;
                    ucPeer.Height = 288;
                    ucPeer.OrderIndex = ucPeer.OrderIndex + 1;
                    ucPeer.oPeerModel = oPeerModel;
                    pnlContent.Controls.Add(ucPeer);
                    this.SetUcPeerPoint(ucPeer);

                    ucPeerList.Add(ucPeer.oPeerModel.id, ucPeer);
                }
            }
        }
        /// <summary>
        /// Same tile creation as NewPeer, but for a PeerModel built locally. The caller must
        /// already be on the UI thread.
        /// </summary>
        void addPeer(PeerModel oPeerModel)
        {
            if (oPeerModel == null) return;
            if (!ucPeerList.ContainsKey(oPeerModel.id))
            {
                var model = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device, oPeerModel.id);
                if (model != null) oPeerModel.displayName = model.oDvsModel.szName;
                UC_Peer ucPeer = new UC_Peer();
                ucPeer.isCreator = this.isCreator;
                ucPeer.OnKickOutDev += new UC_Peer.KickOutDevDelegate(UcPeer_OnKickOutDev);
                ucPeer.GroupName = this.GroupName;
                ucPeer.Width = 352;
                ucPeer.Height = 288;
                ucPeer.OrderIndex = ucPeer.OrderIndex + 1;
                ucPeer.oPeerModel = oPeerModel;

                pnlContent.Controls.Add(ucPeer);
                this.SetUcPeerPoint(ucPeer);

                ucPeerList.Add(ucPeer.oPeerModel.id, ucPeer);
            }
        }
        /// <summary>
        /// Fired by a tile when its device is kicked out. The tile is taken off the panel and out
        /// of the dictionary, then the rest are packed again.
        /// </summary>
        void UcPeer_OnKickOutDev(UC_Peer ucPeer)
        {
            this.pnlContent.Controls.Remove(ucPeer);
            ucPeerList.Remove(ucPeer.oPeerModel.id);
            this.OrderUI();
        }
        void NewConsumer(EventCallBackModel oEventCallBackModel)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate oNewPeerDelegate = NewConsumer;
                this.Invoke(oNewPeerDelegate, oEventCallBackModel);
            }
            else
            {
                // The second null check below can never fail, because the line before it already
                // returns on null.
                ConsumerModel oConsumerModel = oEventCallBackModel.ModelEx as ConsumerModel;
                if (oConsumerModel == null || oConsumerModel.roomId != this.GroupName) return;
               
                if (oConsumerModel == null) return;
                string type = "";
                // The channel id from appData, or an empty string without it, selects which PCM
                // player of the device to resume.
                if (oConsumerModel.appData != null)
                    type = oConsumerModel.appData.channelId;
                PcmPlayer oPcmPlayer = PcmPlayerList.GetModelbyId(oConsumerModel.deviceId,type);
                if (oPcmPlayer != null)
                    oPcmPlayer.isPause = false;
                // A consumer can arrive before its newPeer event. In that case a minimal peer with
                // only the id, name and room is built so the consumer has a tile to attach to.
                if (!this.ucPeerList.ContainsKey(oConsumerModel.peerId))
                {
                    PeerModel modle = new PeerModel();
                    modle.DeviceId = oConsumerModel.peerId;
                    modle.id = oConsumerModel.peerId;
                    var node = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.Device, modle.id);
                    if (node != null) modle.displayName = node.oDvsModel.szName;
                    modle.roomId = oConsumerModel.roomId;
                    modle.device = new PeerModel.DeviceModel();
                    this.addPeer(modle);
                }
                
                // Safe to index here, because the tile for peerId either existed or was just added
                // by addPeer.
                this.ucPeerList[oConsumerModel.peerId].AddConsumerModel(oConsumerModel);
            }
        }
        void ClosePeer(EventCallBackModel oEventCallBackModel)
        {
            if (this.InvokeRequired)
            {
                NewPeerDelegate oNewPeerDelegate = ClosePeer;
                this.Invoke(oNewPeerDelegate, oEventCallBackModel);
            }
            else
            {
                try
                {
                    ClosePeerModel oClosePeerModel = oEventCallBackModel.ModelEx as ClosePeerModel;
                    // A model of the wrong type gets past this room check, but the null test on
                    // the next line stops it.
                    if (oClosePeerModel != null&&oClosePeerModel.roomId != this.GroupName) return;
                    if (oClosePeerModel != null && this.ucPeerList.ContainsKey(oClosePeerModel.peerId))
                    {
                        // Searches the panel rather than the dictionary so that the actual control
                        // is removed. The break is needed because Controls was changed during the
                        // foreach, and going on would fault the enumerator.
                        foreach (Control item in this.pnlContent.Controls)
                        {
                            UC_Peer oUC_Peer = item as UC_Peer;
                            if (oUC_Peer != null && oUC_Peer.oPeerModel != null && oUC_Peer.oPeerModel.id == oClosePeerModel.peerId)
                            {
                                this.pnlContent.Controls.Remove(item);
                                ucPeerList.Remove(oClosePeerModel.peerId);
                                // The tile is closed and disposed before the layout is redone, so
                                // that it does not keep its streams once it leaves the grid.
                                oUC_Peer.UcClose();
                                oUC_Peer.Dispose();
                                this.CureColumn = 0;
                                this.OrderUI();
                                break;
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// Places a tile at slot ucPeerList.Count. Example with a 747px panel and 352px tiles:
        /// columns = (747-10)/357 = 2, margin = (747-(20+704))/2 = 11. With 3 tiles already listed,
        /// row 1 and column 1 give (352+10+11, 288+10+10) = (373, 308).
        /// </summary>
        private void SetUcPeerPoint(UC_Peer ucPeer)
        {
            int boderWidth = 10;
            int cureWidth = (this.pnlContent.Width - 10) / (ucPeer.Width + 5);
            // A panel narrower than one tile still gets one column, which also avoids dividing by
            // zero below.
            if (cureWidth == 0) cureWidth = 1;
            CureColumn = cureWidth;
            boderWidth = (this.pnlContent.Width - (cureWidth * 10 + cureWidth * ucPeer.Width)) / 2;
            int row = ucPeerList.Count / cureWidth;
            int yu = ucPeerList.Count % cureWidth;
            int point_x = yu * ucPeer.Width + yu * 10 + boderWidth;
            int point_y = row * ucPeer.Height + row * 10 + 10;
            ucPeer.Location = new Point(point_x, point_y);
        }
        public void UcClose()
        {
            // Unsubscribes first, so that no new tile can be added while the room is being closed.
            if (Devices.Interface.DataAccess.INetClient != null)
                Devices.Interface.DataAccess.INetClient.OnEventCBCallBack -= new EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
 
            if (this.ucPeerList != null && this.ucPeerList.Values != null)
            {
                foreach (var item in this.ucPeerList.Values)
                {
                    item.UcClose();
                }
            }
            // Clears the audio players of this room by GroupName, so it has to run before
            // GroupName is emptied at the end.
            PcmPlayerList.ClearByRoomId(this.GroupName);
            MyUCPeer.Dispose();
            if (this.INetClient != null)
                this.INetClient.LeaveRoom(this.GroupName);
            if (isCreator && this.INetClient != null)
            {
                MeetingOut oMeetingOut = new MeetingOut();
                oMeetingOut.roomId = this.GroupName;
                if(Utils.oCureNodeModeEx!=null)
                oMeetingOut.creatorId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                oMeetingOut.devList = new List<string>();
                // The meetingOut goes to every listed device except the one logged in here.
                foreach (var item in NodeModeExList)
                {
                    if (item.oDvsModel.szIDNO != Utils.oCureLoginModel.DevId)
                    {
                        oMeetingOut.devList.Add(item.oDvsModel.szIDNO);
                    }
                }
                this.INetClient.SendMsg2Server("", "meetingOut", oMeetingOut, 0);
            }
            // Emptied last, because LeaveRoom and meetingOut above both use the room id.
            GroupName = "";
        }
        void SendJoinRoom2OtherDev()
        {
            if (NodeModeExList != null && NodeModeExList.Count > 0)
            {
                sendMsg2Other(NodeModeExList);
            }
        }
        /// <summary>
        /// Sends one JoinRoomAndProduct message for the whole list, leaving out this login's own
        /// device. The creator's name is sent Base64-encoded.
        /// </summary>
        void sendMsg2Other(List<NodeModeEx> NodeModeExList)
        {
            JoinRoomProduct oJoinRoomProduct = new JoinRoomProduct();
            oJoinRoomProduct.roomId = GroupName;
            if (Utils.oCureNodeModeEx != null)
            {
                oJoinRoomProduct.creatorId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                oJoinRoomProduct.creatorName = Utils.ToBase64String(Utils.oCureNodeModeEx.oDvsModel.szName);
            }
            oJoinRoomProduct.TalkGroupType = TalkGroupType.VideoHaveSend;
            oJoinRoomProduct.DevList = new List<string>();
            foreach (var item in NodeModeExList)
            {
                if (item.oDvsModel.szIDNO != Utils.oCureLoginModel.DevId)
                {
                    oJoinRoomProduct.DevList.Add(item.oDvsModel.szIDNO);
                }
            }
            this.INetClient.SendMsg2Server("", "JoinRoomAndProduct", oJoinRoomProduct, 0);
        }
        /// <summary>
        /// Invites only the devices picked in the dialog. Cancelling or choosing none sends
        /// nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmSelectDevice ofrmSelectDevice=new frmSelectDevice(TreeType.Video);
            ofrmSelectDevice.ShowDialog();
            if (ofrmSelectDevice.isOk)
            {
                if (ofrmSelectDevice.NodeModeExList != null && ofrmSelectDevice.NodeModeExList.Count>0)
                {
                    sendMsg2Other(ofrmSelectDevice.NodeModeExList);
                }
            }
        }

        /// <summary>
        /// Pauses or resumes the audio consumers of this room on the server and swaps the icon.
        /// Nothing happens when no current node is set.
        /// </summary>
        private void picSoud_Click(object sender, EventArgs e)
        {
            if (Utils.oCureNodeModeEx != null)
            {
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.kind = "audio";
                if (isOpenSound)
                {
                    Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "pauseMediaConsumer", oMediaKind, 0);
                    isOpenSound = false;
                    picSoud.ImageLocation = strCloseSoudPath;
                }
                else
                {
                    Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "resumeMediaConsumer", oMediaKind, 0);
                    isOpenSound = true;
                    picSoud.ImageLocation = strOpenSoudPath;
                }
            }
        }
    }
}
