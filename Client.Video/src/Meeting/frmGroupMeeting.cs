/*
 * Hosts one meeting control, chosen by menu type, inside pnlContent, and ties that control's
 * lifetime to the form. AddMeeting builds the control, docks it, and sets the caption and form
 * size. JoinInRoom, AddDefaultGroup and add2ManyTalk all route through AddMeeting and then ask
 * INetClient to create the media room. Load subscribes to INetClient.OnEventCBCallBack and
 * attaches the Resize handler. Closing unsubscribes, calls UcClose on every IMeeting control in
 * the panel and raises OnFromClose. isShowMsg decides whether closing first asks the user; a child
 * control closing and frmClose both clear it so the form closes without a prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static Client.Devices.Interface.DataAccess;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using WinForm.UI.Forms;
using System.Windows.Forms;
using Client.DataPool;
using Client.Devices.MCS8.Model;

using Client.Comm;

namespace Client.Video.Meeting
{
    /// <summary>
    /// 会议模块类  
    /// </summary>
    public partial class frmGroupMeeting : BaseForm
    {
        /// <summary>
        /// 是否为创始人
        /// </summary>
        private bool isCreatort = false;

        /// <summary>
        /// 群组名
        /// </summary>
        private string GroupName = "";

        /// <summary>
        /// 右键功能类型，
        /// </summary>
        Comm.VideoEnum.RightClickNemuType bRightClickNemuType;

        /// <summary>
        /// 设备列表
        /// </summary>
        public List<NodeModeEx> NodeModeExList = null;

        /// <summary>
        /// Set true in Load and false once closing goes ahead; frmClose reads it to decide whether
        /// it must call UcListClose itself, because FormClosing does that only for a loaded form.
        /// </summary>
        public bool isOpen = false;

        /// <summary>
        /// 关闭窗口的时候是否有提示
        /// </summary>
        bool isShowMsg = true;

        /// <summary>
        /// 会议报警时
        /// </summary>
        public DevAlarmModel oDevAlarmModel = null;

        /// <summary>
        /// Vertical offset of pnlContent used by ReContentSize; 30 unless AddMeeting picks 多设备视频同话
        /// or a broadcast type, which set it to 37.
        /// </summary>
        private int topHeight = 30;

        public int fromId = 0;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmGroupMeeting()
        {
            InitializeComponent();

            // fromId is filled once here from Utils.GetUserData(), before any meeting is added.
            fromId = Utils.GetUserData();
            InitLanguage();
        }

        public void InitLanguage()
        {
        }
        #endregion

       
        /// <summary>
        /// 关闭窗口的委托
        /// </summary>
        /// <param name="NodeModeExList"></param>
        public delegate void FromCloseDelegate(List<NodeModeEx> NodeModeExList, frmGroupMeeting obj);
        /// <summary>
        /// 关闭窗口的事件
        /// </summary>
        public event FromCloseDelegate OnFromClose;

        /// <summary>
        /// 当窗口被点击时，让视频墙选中
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public delegate void SelectViewVideoDelegate(NodeModeEx oNodeModeEx);
        /// <summary>
        /// Raised from the Activated handler with the first device of NodeModeExList, and only for
        /// the two 双向广播 menu types.
        /// </summary>
        public event SelectViewVideoDelegate OnSelectViewVideo;

        /// <summary>
        /// Used by JoinInRoom to re-invoke itself on the UI thread when called from another thread.
        /// </summary>
        public delegate void JoinInRoomDelegate(MediaGroupEx oNewMediaGroupEx);

        /// <summary>
        /// Lets frmClose re-invoke itself on the UI thread through Invoke.
        /// </summary>
        private delegate void frmCloseDelegate();



        #region 打开窗口事件
        private void frmGroupMeeting_Load(object sender, EventArgs e)
        {
            // The handler is attached only here, so size changes made by AddMeeting before Load do
            // not re-lay out the panel until the ReContentSize call below runs.
            this.Resize += FrmVideoAudioMeeting_Resize;

            // Applies the current size and topHeight once, covering any Size or topHeight set by
            // AddMeeting before the form was shown.
            ReContentSize();
            isOpen = true;
            isShowMsg = true;

            // Paired with the -= in UcListClose; each Load adds one handler, and it stays attached
            // until closing proceeds.
            INetClient.OnEventCBCallBack += new Client.Devices.Interface.EventCBCallBackDelegate(INetClient_OnEventCBCallBack);

            // Copies the caption into the custom title label, so a caption set by AddMeeting
            // without updating lblTile still shows once the form loads.
            lblTile.Text = this.Text;
        }


        /// <summary>
        /// Handles three event types and ignores all others; UI work is wrapped in UISync.Execute
        /// because the callback comes from INetClient rather than from a form event.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, Comm.Model.EventCallBackModel oEventCallBackModel)
        {
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.课堂改名:
                    // A rename event whose GroupName equals this form's GroupName returns at once;
                    // only events carrying a different name reach the caption update below.
                    if (oEventCallBackModel.GroupName == this.GroupName)
                    {
                        return;
                    }

                    UISync.Execute(() =>
                    {
                        // Only 多设备视频同话 and 音频同话 rebuild the caption, as the text for key 96080
                        // followed by the first device's name in 【】; it updates this.Text but not
                        // lblTile, and other types are left unchanged.
                        if (bRightClickNemuType == Comm.VideoEnum.RightClickNemuType.多设备视频同话 || bRightClickNemuType == Comm.VideoEnum.RightClickNemuType.音频同话)
                        {

                            string duihua = LanguageParse.GetContentByKey("96080");

                            if (NodeModeExList != null && NodeModeExList.Count > 0)
                            {
                                this.Text = duihua + "【" + NodeModeExList[0].oDvsModel.szName + "】";
                            }
                        }
                    });
                    break;
                // 强拆 and 会议离开 only show a 220 x 80 NotifyWindow on this form with the localized
                // text for keys 96137 and 96167; neither closes the form or its controls.
                case EventCallBackModelType.强拆:
                    UISync.Execute(() =>
                     {
                         string str = LanguageParse.GetContentByKey("96137");
                         string msg = LanguageParse.GetContentByKey("39914");

                         NotifyWindow win = new NotifyWindow(str);
                         win.SetDimensions(220, 80);
                         win.Notify(this);
                     });
                    break;

                case EventCallBackModelType.会议离开:
                    UISync.Execute(() =>
                    {
                        string str = LanguageParse.GetContentByKey("96167");
                        string msg = LanguageParse.GetContentByKey("39914");

                        NotifyWindow win = new NotifyWindow(str);
                        win.SetDimensions(220, 80);
                        win.Notify(this);
                    });

                    break;

            }
        }
        #endregion



        #region  主/被 叫 方式进行5种会议样式
        /// <summary>
        /// 5种功能类型
        /// </summary>
        /// <param name="_bRightClickNemuType"></param>
        /// <param name="_NodeModeExList"></param>
        /// <param name="isCreateGroup"></param>
        /// <param name="Add2GroupName"></param>
        public void AddMeeting(Comm.VideoEnum.RightClickNemuType _bRightClickNemuType, Client.Comm.VideoEnum.TemGroupType TemGroupType, List<NodeModeEx> _NodeModeExList, bool isCreateGroup, string Add2GroupName)
        {
            // Stores the arguments in fields read later by the event handler, the Activated
            // handler and UcListClose, which passes NodeModeExList to OnFromClose.
            GroupName = Add2GroupName;
            isCreatort = isCreateGroup;
            NodeModeExList = _NodeModeExList;
            bRightClickNemuType = _bRightClickNemuType;

            // Every case follows the same pattern: create one control, route its OnUcClose to
            // UcP2PMeeting_OnUcClose, add it to pnlContent docked Fill, then set the caption and
            // usually the size. A type that matches no case leaves the panel empty and the caption
            // unchanged.
            switch (_bRightClickNemuType)
            {
                #region 多音频会议

                case Comm.VideoEnum.RightClickNemuType.多音频:

                    Client.Video.Meeting.Audio.UC_AudioMain oMultiAudio = new Client.Video.Meeting.Audio.UC_AudioMain();
                    oMultiAudio.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oMultiAudio.NodeModeExList = NodeModeExList;
                    oMultiAudio.TalkGroupType = Client.Comm.VideoEnum.TalkGroupType.多音频;

                    // As creator, the control builds the group through CreateGroup(TemGroupType);
                    // when joining, it takes the supplied name. The caption below reads GroupName
                    // back from the control in both cases.
                    if (isCreateGroup)
                    {
                        oMultiAudio.CreateGroup(TemGroupType);
                        oMultiAudio.isCreator = true;
                    }
                    else
                    {
                        oMultiAudio.GroupName = Add2GroupName;
                        oMultiAudio.isCreator = false;
                    }

                    this.pnlContent.Controls.Add(oMultiAudio);
                    oMultiAudio.Dock = System.Windows.Forms.DockStyle.Fill;
                    // OrderUI runs only after the control is in the panel and docked, so it sees
                    // its final parent.
                    oMultiAudio.OrderUI();

                    this.Text = LanguageParse.GetContentByKey("96049") + "(" + oMultiAudio.GroupName + ")";
                    lblTile.Text = this.Text;

                    // Setting Size raises Resize, which re-lays out pnlContent through
                    // ReContentSize once Load has attached the handler.
                    this.Size = new System.Drawing.Size(1024, 625);

                    break;

                #endregion

                #region 多视频会议

                // This case sets no Size, so the form keeps its current size, 1124 x 677 client
                // area from the designer if unchanged.
                case Comm.VideoEnum.RightClickNemuType.多视频:

                    Client.Video.Meeting.VideoMeeting.UC_VideoMain oMultiVideo = new Client.Video.Meeting.VideoMeeting.UC_VideoMain();
                    oMultiVideo.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oMultiVideo.NodeModeExList = NodeModeExList;
                    oMultiVideo.TalkGroupType = Client.Comm.VideoEnum.TalkGroupType.多视频;

                    if (isCreateGroup)
                    {
                        oMultiVideo.CreateGroup(TemGroupType);
                        oMultiVideo.isCreator = true;
                    }
                    else
                    {
                        oMultiVideo.GroupName = Add2GroupName;
                        oMultiVideo.isCreator = false;
                    }

                    this.pnlContent.Controls.Add(oMultiVideo);
                    oMultiVideo.Dock = System.Windows.Forms.DockStyle.Fill;
                    oMultiVideo.OrderUI();

                    this.Text = LanguageParse.GetContentByKey("96046") + "(" + oMultiVideo.GroupName + ")";
                    lblTile.Text = this.Text;

                    break;

                #endregion

                #region 三方急救联动

                case Comm.VideoEnum.RightClickNemuType.三方急救联动音频:

                    Client.Video.Meeting.Audio.UC_AudioMain oAppoint = new Client.Video.Meeting.Audio.UC_AudioMain();
                    oAppoint.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oAppoint.NodeModeExList = NodeModeExList;
                    oAppoint.TalkGroupType = Client.Comm.VideoEnum.TalkGroupType.三方急救联动音频;

                    if (isCreateGroup)
                    {
                        oAppoint.CreateGroup(TemGroupType);
                        oAppoint.isCreator = true;
                    }
                    else
                    {
                        // Joining sets only GroupName here; isCreator is not assigned, so it keeps
                        // the control's own default value.
                        oAppoint.GroupName = Add2GroupName;
                    }

                    this.pnlContent.Controls.Add(oAppoint);
                    oAppoint.Dock = System.Windows.Forms.DockStyle.Fill;
                    oAppoint.OrderUI();

                    this.Text = LanguageParse.GetContentByKey("96047") + "(" + oAppoint.GroupName + ")";
                    lblTile.Text = this.Text;

                    this.Size = new System.Drawing.Size(1024, 625);

                    break;

                #endregion


                #region 多设备急救联动

                // Same setup as the 三方急救联动音频 case but with TalkGroupType 多设备急救联动音频; the caption is
                // set on this.Text alone and reaches lblTile only when Load runs afterwards.
                case Comm.VideoEnum.RightClickNemuType.多设备急救联动音频:

                    Client.Video.Meeting.Audio.UC_AudioMain oManyAppoint = new Client.Video.Meeting.Audio.UC_AudioMain();
                    oManyAppoint.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oManyAppoint.NodeModeExList = NodeModeExList;
                    oManyAppoint.TalkGroupType = Comm.VideoEnum.TalkGroupType.多设备急救联动音频;

                    if (isCreateGroup)
                    {
                        oManyAppoint.CreateGroup(TemGroupType);
                        oManyAppoint.isCreator = true;
                    }
                    else
                    {
                        oManyAppoint.GroupName = Add2GroupName;
                    }

                    this.pnlContent.Controls.Add(oManyAppoint);
                    oManyAppoint.Dock = System.Windows.Forms.DockStyle.Fill;
                    oManyAppoint.OrderUI();

                    this.Text = LanguageParse.GetContentByKey("96048") +  "(" + oManyAppoint.GroupName + ")";
                    this.Size = new System.Drawing.Size(1024, 625);

                    break;
                #endregion


                #region 音频同话
                // Single-device audio call in UC_P2PMeeting. It uses only the first list entry and
                // runs with TalkGroupType 三方急救联动音频, and it is added to the panel before
                // CreateGroup runs.
                case Client.Comm.VideoEnum.RightClickNemuType.音频同话:

                    Client.Video.Meeting.UC_P2PMeeting oP2PAppoint = new UC_P2PMeeting();
                    oP2PAppoint.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    // Indexing [0] requires a non-empty list; the remaining entries are not passed
                    // to the control.
                    oP2PAppoint.NodeModeEx = NodeModeExList[0];
                    oP2PAppoint.TalkGroupType = Comm.VideoEnum.TalkGroupType.三方急救联动音频;
                    this.pnlContent.Controls.Add(oP2PAppoint);

                    if (isCreateGroup)
                    {
                        oP2PAppoint.CreateGroup();
                        oP2PAppoint.isCreator = true;
                    }
                    else
                    {
                        oP2PAppoint.GroupName = Add2GroupName;
                    }

                    oP2PAppoint.Dock = System.Windows.Forms.DockStyle.Fill;
                    // Caption is key 96043, the group name in parentheses, key 96078, the device
                    // name in 【】 and a trailing "...".
                    this.Text = LanguageParse.GetContentByKey("96043") + "(" + oP2PAppoint.GroupName + ")" + LanguageParse.GetContentByKey("96078") + "【" + oP2PAppoint.NodeModeEx.oDvsModel.szName + "】...";
                    lblTile.Text = this.Text;

                    this.Size = new System.Drawing.Size(640, 550);

                    break;
                #endregion

                #region 视频同话
                // Neither CreateGroup nor GroupName is set here, so isCreateGroup and
                // Add2GroupName have no effect for this type, and the caption uses the device
                // name.
                case Client.Comm.VideoEnum.RightClickNemuType.视频同话:

                    Client.Video.Meeting.UC_P2PMeeting oYS = new UC_P2PMeeting();
                    oYS.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oYS.NodeModeEx = NodeModeExList[0];
                    oYS.TalkGroupType = Comm.VideoEnum.TalkGroupType.视频同话;
                    this.pnlContent.Controls.Add(oYS);
                    oYS.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.Text = LanguageParse.GetContentByKey("96044") + "(" + oYS.NodeModeEx.oDvsModel.szName + ")";
                    lblTile.Text = this.Text;

                    this.Size = new System.Drawing.Size(640, 550);
                    break;
                #endregion

                #region 多设备视频同话
                case Comm.VideoEnum.RightClickNemuType.多设备视频同话:

                    Client.Video.Meeting.UC_P2PMeeting oVideoTalks = new UC_P2PMeeting();
                    oVideoTalks.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oVideoTalks.NodeModeEx = NodeModeExList[0];
                    // The two-way video call of UC_P2PMeeting (it calls the device, then starts the
                    // local camera); JoinInRoom turns a 多视频 invite with at most two devices into
                    // this layout too.
                    oVideoTalks.TalkGroupType = Comm.VideoEnum.TalkGroupType.Video;
                    this.pnlContent.Controls.Add(oVideoTalks);

                    if (isCreateGroup)
                    {
                        oVideoTalks.CreateGroup();
                        oVideoTalks.isCreator = true;
                    }
                    else
                    {
                        oVideoTalks.GroupName = Add2GroupName;
                        oVideoTalks.isCreator = false;
                    }

                    oVideoTalks.Dock = System.Windows.Forms.DockStyle.Fill;
                    // Read by ReContentSize: after the next Resize, the panel starts at y = 37
                    // instead of 30.
                    this.topHeight = 37;

                    this.Text = LanguageParse.GetContentByKey("96042") + "(" + oVideoTalks.GroupName + ")" + LanguageParse.GetContentByKey("96078") + "【" + oVideoTalks.NodeModeEx.oDvsModel.szName + "】...";
                    lblTile.Text = this.Text;

                    this.Size = new System.Drawing.Size(640, 550);
                    break;
                #endregion

                #region 短信息与广播

                // The text-message control gets the whole list, with no group creation.
                case Client.Comm.VideoEnum.RightClickNemuType.短信息:

                    Client.Video.Meeting.UC_TextMessage oTextMessage = new UC_TextMessage();

                    oTextMessage.NodeModeExList = NodeModeExList;
                    oTextMessage.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    this.pnlContent.Controls.Add(oTextMessage);
                    oTextMessage.Dock = System.Windows.Forms.DockStyle.Fill;

                    // The caption is the current device name, or the login user name when
                    // Utils.oCureNodeModeEx is null.
                    this.Text = Utils.oCureNodeModeEx == null ? Utils.oCureLoginModel.UserName : Utils.oCureNodeModeEx.oDvsModel.szName;
                    lblTile.Text = this.Text;
                    this.Size = new System.Drawing.Size(800, 600);
                    break;
                // Both 双向广播 menu types share one setup; frmGroupMeeting_Activated checks for
                // exactly these two types.
                case Client.Comm.VideoEnum.RightClickNemuType.视频双向广播:
                case Client.Comm.VideoEnum.RightClickNemuType.音频双向广播:
                    Client.Video.Meeting.UC_P2PMeeting oMsgYS = new UC_P2PMeeting();
                    oMsgYS.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    oMsgYS.NodeModeEx = NodeModeExList[0];
                    // Both broadcast menu types run the control with TalkGroupType 音视频单向广播.
                    oMsgYS.TalkGroupType = Comm.VideoEnum.TalkGroupType.音视频单向广播;
                    this.pnlContent.Controls.Add(oMsgYS);

                    if (isCreateGroup)
                    {
                        oMsgYS.CreateGroup();
                        oMsgYS.isCreator = true;
                    }
                    else
                    {
                        oMsgYS.GroupName = Add2GroupName;
                        oMsgYS.isCreator = false;
                    }

                    oMsgYS.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.topHeight = 37;

                    this.Text = LanguageParse.GetContentByKey("30012") + "(" + oMsgYS.NodeModeEx.oDvsModel.szName + ")";
                    lblTile.Text = this.Text;

                    this.Size = new System.Drawing.Size(640, 550);
                    break;
                // The bulk-message control receives the whole list; the caption is key 96106 plus
                // the same device-or-user name used for 短信息.
                case Client.Comm.VideoEnum.RightClickNemuType.短信群发:
                    Client.Video.Meeting.UC_SendWorkNo oSendWorkNo = new UC_SendWorkNo();
                    oSendWorkNo.NodeModeExList = NodeModeExList;
                    oSendWorkNo.OnUcClose += new UcCloseDelegate(UcP2PMeeting_OnUcClose);
                    this.pnlContent.Controls.Add(oSendWorkNo);
                    oSendWorkNo.Dock = System.Windows.Forms.DockStyle.Fill;

                    string deviceName = Utils.oCureNodeModeEx == null ? Utils.oCureLoginModel.UserName : Utils.oCureNodeModeEx.oDvsModel.szName;

                    this.Text = LanguageParse.GetContentByKey("96106")+"(" + deviceName + ")";
                    lblTile.Text = this.Text;
                    this.Size = new System.Drawing.Size(800, 600);
                    break;

                #endregion

                // Fields were already assigned above, so an unmatched type still leaves GroupName,
                // NodeModeExList and bRightClickNemuType updated.
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 通过会议Id返回业务模型给服务器
        /// </summary>
        /// <param name="oNewMediaGroupEx"></param>
        public void JoinInRoom(MediaGroupEx oNewMediaGroupEx)
        {
            // Invoke is synchronous, so the calling thread waits while the user answers the dialog
            // below; the re-entered call takes the else branch.
            if (this.InvokeRequired)
            {
                JoinInRoomDelegate d = this.JoinInRoom;

                this.Invoke(d, new object[] { oNewMediaGroupEx });
            }
            else
            {
                if (oNewMediaGroupEx == null)
                {
                    return;
                }

                // The invite payload must be a JoinRoomProduct in Ex; otherwise the method returns
                // silently and sends no reply to the server.
                JoinRoomProduct pdt = oNewMediaGroupEx.Ex as JoinRoomProduct;
                if (pdt == null)
                {
                    return;
                }

                // The prompt names the creator through TreeNodeDataPool.GetDevName(creatorId) and
                // uses localized keys 96078 and 96053.
                string strTmp = TreeNodeDataPool.GetDevName(pdt.creatorId);
                string strhuihua = LanguageParse.GetContentByKey("96078");
                if (DialogForm.Show("【" + strTmp + "】" + strhuihua + "," + LanguageParse.GetContentByKey("96053"), "【" + strTmp + "】" + strhuihua, MessageFormIcon.Ask, MessageFormButtons.YesNo) == DialogResult.Yes)
                {
                    // This local list hides the field of the same name; AddMeeting later stores it
                    // into the field.
                    List<NodeModeEx> NodeModeExList = new List<NodeModeEx>();
                    string err = LanguageParse.GetContentByKey("96054");
                    if (pdt == null)
                    {
                        MessageBox.Show(err);
                        return;
                    }
                    if (pdt.devList == null)
                    {
                        MessageBox.Show(err);
                        return;
                    }


                    // For each invited device, the tree node is looked up by szIDNO, the DvsModel
                    // entry in pdt.devList is changed in place (group 0, type 视频设备), converted to
                    // the node's DeviceInfoModel, and given a fresh GPSVehicleModel.
                    foreach (var p in pdt.devList)
                    {
                        NodeModeEx nodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.设备, p.szIDNO);
                        p.nGroup = 0;
                        p.nDevType = DeviceType.视频设备;
                        nodeModeEx.oDeviceInfoModel = Utils.DvsModel2DeviceInfoModel(p);
                        nodeModeEx.oGPSVehicleModel = new GPSVehicleModel();
                        NodeModeExList.Add(nodeModeEx);
                    }

                    // Any TalkGroupType other than the two handled below opens as 多音频.
                    Client.Comm.VideoEnum.RightClickNemuType _meetingType = Comm.VideoEnum.RightClickNemuType.多音频;

                    switch (oNewMediaGroupEx.TalkGroupType)
                    {
                        // Small groups open the one-to-one layout: with 2 devices, 多视频 becomes
                        // 多设备视频同话 and 三方急救联动音频 becomes 音频同话, while 3 devices keep 多视频 or 三方急救联动音频.
                        case Comm.VideoEnum.TalkGroupType.多视频:
                            _meetingType = Comm.VideoEnum.RightClickNemuType.多视频;

                            if (NodeModeExList.Count <= 2)
                            {
                                _meetingType = Comm.VideoEnum.RightClickNemuType.多设备视频同话;
                            }

                            break;

                        case Comm.VideoEnum.TalkGroupType.三方急救联动音频:
                            _meetingType = Comm.VideoEnum.RightClickNemuType.三方急救联动音频;

                            if (NodeModeExList.Count <= 2)
                            {
                                _meetingType = Comm.VideoEnum.RightClickNemuType.音频同话;
                            }

                            break;
                    }

                    // Joins as non-creator with 二方对话 under the server's group name; the control is
                    // built before CreateMediaRoomData uses the invite's media settings.
                    AddMeeting(_meetingType, Comm.VideoEnum.TemGroupType.二方对话, NodeModeExList, false, oNewMediaGroupEx.oTalkMediaGroup.GroupName);
                    INetClient.CreateMediaRoomData(oNewMediaGroupEx.oTalkMediaGroup, oNewMediaGroupEx.TalkGroupType, oNewMediaGroupEx.oMediaAudioInfo, oNewMediaGroupEx.oMediaVideoInfo);
                }
                else
                {
                    // On decline, a noAgreeIntoGroup message with this device's id, the creator id
                    // and the room id is sent only when the current device node is known.
                    if ((pdt != null) && (Utils.oCureNodeModeEx != null))
                    {
                        NoAgreeIntoGroup NoCommModel = new NoAgreeIntoGroup();
                        NoCommModel.devId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                        NoCommModel.creatorId = pdt.creatorId;
                        NoCommModel.roomId = pdt.roomId;
                        INetClient.SendMsg2Server("", "noAgreeIntoGroup", NoCommModel, 0);
                    }
                    // The form is closed whether or not the refusal could be sent.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing when oGroupModel is null or the group has no devices; otherwise the group's
        /// roomId serves as the group name.
        /// </summary>
        public void AddDefaultGroup(GroupModel oGroupModel, Comm.VideoEnum.RightClickNemuType _bRightClickNemuType)
        {
            bRightClickNemuType = _bRightClickNemuType;
            if (oGroupModel != null)
            {
                // The device list comes from TreeNodeDataPool by GroupId and becomes the form's
                // NodeModeExList through AddMeeting.
                List<NodeModeEx> NodeModeExList = TreeNodeDataPool.GetSubDeviceListByGroupId(oGroupModel.GroupId);
                if (NodeModeExList != null && NodeModeExList.Count > 0)
                {
                    // Joins as non-creator in a 临时组, then describes a 群组音频 room with audio
                    // produced but paused, auto-produce on, and video off and paused.
                    AddMeeting(bRightClickNemuType, Client.Comm.VideoEnum.TemGroupType.临时组, NodeModeExList, false, oGroupModel.roomId);
                    Client.Comm.Model.TalkMediaGroup TalkMediaGroup = new Comm.Model.TalkMediaGroup();
                    TalkMediaGroup.GroupName = oGroupModel.roomId;
                    TalkMediaGroup.isAudioProduct = true;
                    TalkMediaGroup.isAudioProductPause = true;
                    TalkMediaGroup.isAuto2Product = true;
                    TalkMediaGroup.isCreator = 0;
                    TalkMediaGroup.isVideoProduct = false;
                    TalkMediaGroup.isVideoProductPause = true;
                    TalkMediaGroup.TalkGroupType = Comm.VideoEnum.TalkGroupType.群组音频;
                    TalkMediaGroup.TemGroupType = Comm.VideoEnum.TemGroupType.临时组;
                    // Audio parameters come from LocalConfig.RunConfig channel, rate and encoding;
                    // video info is built disabled with "H264".
                    Client.Comm.Model.MediaAudioInfo MediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
                    Client.Comm.Model.MediaVideoInfo MediaVideoInfo = Utils.GetMediaVideoInfo(false, "H264");
                    INetClient.CreateMediaRoomData(TalkMediaGroup, Comm.VideoEnum.TalkGroupType.群组音频, MediaAudioInfo, MediaVideoInfo);
                }
            }
        }

        #region 多音频方式会议
        /// <summary>
        /// Same room setup as AddDefaultGroup, but with the caller's list and group name, and with
        /// no null or empty check on the list.
        /// </summary>
        public void add2ManyTalk(Comm.VideoEnum.RightClickNemuType _bRightClickNemuType, List<NodeModeEx> _NodeModeExList, string Add2GroupName)
        {
            bRightClickNemuType = _bRightClickNemuType;
            // AddMeeting runs first so the control exists before CreateMediaRoomData is called.
            AddMeeting(bRightClickNemuType, Client.Comm.VideoEnum.TemGroupType.临时组, _NodeModeExList, false, Add2GroupName);
            Client.Comm.Model.TalkMediaGroup TalkMediaGroup = new Comm.Model.TalkMediaGroup();
            TalkMediaGroup.GroupName = Add2GroupName;
            TalkMediaGroup.isAudioProduct = true;
            TalkMediaGroup.isAudioProductPause = true;
            TalkMediaGroup.isAuto2Product = true;
            TalkMediaGroup.isCreator = 0;
            TalkMediaGroup.isVideoProduct = false;
            TalkMediaGroup.isVideoProductPause = true;
            TalkMediaGroup.TalkGroupType = Comm.VideoEnum.TalkGroupType.群组音频;
            TalkMediaGroup.TemGroupType = Comm.VideoEnum.TemGroupType.临时组;
            Client.Comm.Model.MediaAudioInfo MediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
            Client.Comm.Model.MediaVideoInfo MediaVideoInfo = Utils.GetMediaVideoInfo(false, "H264");
            INetClient.CreateMediaRoomData(TalkMediaGroup, Comm.VideoEnum.TalkGroupType.群组音频, MediaAudioInfo, MediaVideoInfo);

        }
        #endregion

        #region  各类 uc界面关闭事件


        /// <summary>
        /// P2P会议，会议关闭事件
        /// </summary>
        /// <param name="obj"></param>
        void UcP2PMeeting_OnUcClose(object obj)
        {
            // Child controls may raise OnUcClose off the UI thread, so the call is re-invoked
            // synchronously on it.
            if (this.InvokeRequired)
            {
                UcCloseDelegate eventCBCallBack = this.UcP2PMeeting_OnUcClose;
                this.Invoke(eventCBCallBack, new object[] { obj });
            }
            else
            {
                // Clearing isShowMsg makes FormClosing skip the confirmation, because the meeting
                // has already ended from the control's side.
                isShowMsg = false;
                this.Close();
            }
        }

        #endregion



        #region 窗口尺寸发生变化
        /// <summary>
        /// Re-lays out pnlContent for every size change, including those made by AddMeeting after
        /// Load.
        /// </summary>
        private void FrmVideoAudioMeeting_Resize(object sender, EventArgs e)
        {

            ReContentSize();


        }

        /// <summary>
        /// 设置内容
        /// </summary>
        public void ReContentSize()
        {
            // Width = form width - 4 and height = form height - topHeight - 2. Example: 640 x 550
            // with topHeight 37 gives a 636 x 511 panel at (2, 37); 1024 x 625 with topHeight 30
            // gives 1020 x 593 at (2, 30).
            int nPanelWidth = this.Width - 4;
            int nPanelHeight = this.Height - topHeight - 2;
            pnlContent.Location = new System.Drawing.Point(2, topHeight);
            pnlContent.Size = new System.Drawing.Size(nPanelWidth, nPanelHeight);
        }

        
        #endregion

        #region 关闭窗口 并且关闭所有关联窗口
        /// <summary>
        /// With isShowMsg true, the user confirms through key 69306 plus "?"; answering No cancels
        /// closing, leaving the event subscription and controls running. Without a prompt, or on
        /// Yes, isOpen is cleared and UcListClose runs.
        /// </summary>
        private void frmVideoAudioMeeting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isShowMsg)
            {
                if (DialogForm.Show(LanguageParse.GetContentByKey("69306") + "?", "", MessageFormIcon.Question, MessageFormButtons.YesNo) == DialogResult.Yes)
                {
                    isOpen = false;
                    UcListClose();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                isOpen = false;
                UcListClose();
            }
        }

        /// <summary>
        /// Teardown order: stop receiving INetClient events, close each meeting control, then
        /// notify the owner through OnFromClose with the device list and this form.
        /// </summary>
        private void UcListClose()
        {
            // A new delegate for the same target method and instance matches the one added in
            // Load, so this removes it.
            INetClient.OnEventCBCallBack -= new Client.Devices.Interface.EventCBCallBackDelegate(INetClient_OnEventCBCallBack);
            // Only controls implementing IMeeting are closed; any other child of pnlContent is
            // skipped.
            foreach (var item in pnlContent.Controls)
            {
                IMeeting oIMeeting = item as IMeeting;

                if (oIMeeting != null)
                {
                    oIMeeting.UcClose();
                }
            }
            // Raised after the controls are closed, so a subscriber sees the meeting already
            // ended.
            if (OnFromClose != null)
            {
                OnFromClose(NodeModeExList, this);
            }
        }

        //当被主动关闭的时候，就要请求关闭所有的uc
        public void frmClose()
        {
            // Cleared before the thread check so the closing triggered on either path never shows
            // the confirmation dialog.
            isShowMsg = false;
            if (this.InvokeRequired)
            {
                frmCloseDelegate eventCBCallBack = this.frmClose;
                this.Invoke(eventCBCallBack);
            }
            else
            {
                // A loaded form closes its controls in FormClosing.
                if (!isOpen)
                {
                    UcListClose();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Each time the form gains focus during a broadcast, the owner is asked to select that
        /// device's view; other meeting types do nothing here.
        /// </summary>
        private void frmGroupMeeting_Activated(object sender, EventArgs e)
        {
            if (bRightClickNemuType == Client.Comm.VideoEnum.RightClickNemuType.音频双向广播 || bRightClickNemuType == Client.Comm.VideoEnum.RightClickNemuType.视频双向广播)
            {
                // Raised only when a subscriber exists and the list has at least one device.
                if (OnSelectViewVideo != null && NodeModeExList.Count > 0)
                {
                    OnSelectViewVideo(NodeModeExList[0]);
                }
            }
        }

        #endregion

    }
}
