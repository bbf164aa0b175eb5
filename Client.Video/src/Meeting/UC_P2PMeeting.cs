/*
 * Shows one media session with a device or peer (video call, audio call, live video monitoring or
 * audio listen-in) in a video area above a toolbar of picture-box buttons. The caller sets
 * NodeModeEx and TalkGroupType, then Load picks the visible buttons and icons for that type, and
 * CreateGroup either starts a player directly or creates a media room whose consumers arrive
 * later. From then on the shared network client's event callback drives the control: it starts
 * players for new consumers, updates the bit-rate label, keeps the sound and record icons in step,
 * and moves the intercom through its states. Several icons double as state: handlers compare a
 * picture box's ImageLocation with the exact path strings below to decide whether sound or
 * recording is on. UcClose detaches the event handler, stops players, leaves rooms and resets the
 * room fields.
 */
using CxFlatUI;
using Client.Comm;
using static Client.Comm.LocalConfig;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.CommUI;
using Client.Devices.Interface;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.StreamPalyer;
using Client.Video.Properties;
using DevComponents.DotNetBar.Metro;
using NAudio.Dsp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm.Language;
using Client.DataPool;
using Client.Devices.MCS8.LocalMedia;
using WinForm.UI.Controls;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;

namespace Client.Video.Meeting
{
    public partial class UC_P2PMeeting : UserControl, IMeeting
    {
        /// <summary>
        /// Raised from the MeetingClose/MeetingOut branch of the event callback when the closing
        /// room id equals GroupName. It runs on the callback's thread, before the MeetingOut
        /// message box is queued to the UI thread.
        /// </summary>
        public event UcCloseDelegate OnUcClose;

        /// <summary>
        /// Reset each time CreateGroup runs.
        /// </summary>
        DateTime CreateTime = DateTime.Now;

        /// <summary>
        /// Copied from DataAccess.INetClient in the constructor; if that static is still null then,
        /// this stays null and later handlers call through it unguarded, so the shared client must
        /// exist before the control is constructed.
        /// </summary>
        private INetClient INetClient;
        /// <summary>
        /// Read in the MeetingUserAdd branch and in UcClose, where it decides whether this side
        /// sends JoinRoomAndProduct and meetingOut. CreateGroup marks the room data as creator
        /// whatever this field holds.
        /// </summary>
        public bool isCreator = false;
        //语音对讲状态
        TalkStatus bTalkStatus = TalkStatus.none;
        /// <summary>
        /// Latches after the first video-coded frame so UpdatePicImg runs once per control; nothing
        /// in this class clears it again.
        /// </summary>
        bool isPicImg = false;

        /// <summary>
        /// Backing field; it carries the device record (oDvsModel) and the channel record
        /// (oDeviceInfoModel) that nearly every handler below reads.
        /// </summary>
        private NodeModeEx _NodeModeEx = null;
        /// <summary>
        /// Assigning a value rebuilds the peer model from the device record, so NodeModeEx must be
        /// set before oPeerModel is read by NewPeer, MeetingUserAdd or UcClose. A null value throws
        /// in the setter because oDvsModel is read at once.
        /// </summary>
        public NodeModeEx NodeModeEx
        {
            get
            {
                return _NodeModeEx;
            }
            set
            {
                _NodeModeEx = value;
                // Writes the backing field rather than the oPeerModel property, so UpdateNewPeer
                // is not called from here. Both id and DeviceId take the device's szIDNO.
                _oPeerModel = new PeerModel();
                _oPeerModel.id = _NodeModeEx.oDvsModel.szIDNO;
                _oPeerModel.DeviceId = _NodeModeEx.oDvsModel.szIDNO;
                _oPeerModel.displayName = _NodeModeEx.oDvsModel.szName;
                _oPeerModel.device = new PeerModel.DeviceModel();
                _oPeerModel.device.name = _NodeModeEx.oDvsModel.szName;
                _oPeerModel.device.version = "";
            }
        }

        /// <summary>
        /// Id returned by CreateMediaRoomData for the intercom room, -1 when no intercom is open.
        /// The PeerScoketClosed, JoinSubTalkResult and JoinSubTalkProgress branches compare it with
        /// llUserData so callbacks about other rooms are ignored.
        /// </summary>
        int talkMediaId = -1;

        private PeerModel _oPeerModel = null;
        /// <summary>
        /// The setter forwards the new model to UpdateNewPeer. The getter's id is used to match
        /// NewPeer events and becomes the single DevList entry in JoinRoomAndProduct and meetingOut
        /// messages.
        /// </summary>
        public PeerModel oPeerModel
        {
            get
            {
                return _oPeerModel;
            }
            set
            {
                _oPeerModel = value;
                UpdateNewPeer(_oPeerModel);

            }
        }


        /// <summary>
        /// Room id of the intercom's temporary room, taken from the group's roomId or from the
        /// server's canSubTalk reply; empty while no intercom has been opened. It is cleared only
        /// in UcClose, not when the intercom stops.
        /// </summary>
        private string DefaultGroupName = "";

        /// <summary>
        /// Keyed by the ssrc of each consumer's first RTP encoding. AddConsumerModel keeps at most
        /// one audio consumer and, for video types, one video consumer by removing older entries of
        /// the same kind before adding; Pause and GetKeyFrame walk the values.
        /// </summary>
        private Dictionary<long, ConsumerModel> ConsumerModelList = new Dictionary<long, ConsumerModel>();
        /// <summary>
        /// Room name for Video and Audio calls, set by CreateGroup. For those two types, NewPeer,
        /// NewConsumer, MeetingUserAdd and UpdateMicState events carrying another GroupName are
        /// dropped; UcClose empties it.
        /// </summary>
        public string GroupName = "";
        /// <summary>
        /// Chooses every branch in Load, CreateGroup, the event callback and the button handlers,
        /// so it must be assigned before the control loads.
        /// </summary>
        public TalkGroupType TalkGroupType;
        public int OrderIndex = 0;
        bool isInitWave = false;
        public bool isListenIn = false;
        /// <summary>
        /// Zero means no video player yet. CreateGroup sets it for VideoMonitoring, the background
        /// task in AddConsumerModel sets it for calls, and the VideoSnap event swaps it to a
        /// replacement player; capture and original-size display require it to be non-zero.
        /// </summary>
        public IntPtr VideoPlayerId = IntPtr.Zero;
        public IntPtr AudioPlayerId = IntPtr.Zero;
        /// <summary>
        /// Non-zero while a local MP4 recording runs. The progress branch starts auto-recording
        /// only while it is zero, and the stop paths reset it.
        /// </summary>
        public IntPtr LocalRecordHadle = IntPtr.Zero;
        private string recordFilePath = "";
        /// <summary>
        /// True while the local microphone is producing into the call room; toggled only by
        /// picTalking_Click for Video and Audio calls.
        /// </summary>
        bool isProductAudio = false;
        /// <summary>
        /// For calls, true means a pauseMediaConsumer message was last sent, so remote audio is
        /// held; false means resumed. picSoud_Click flips it together with the speaker icon.
        /// </summary>
        bool isConsumerAudio = false;
        /// <summary>
        /// Window handle of picVideo, captured in Load on the UI thread; the delayed task in
        /// AddConsumerModel passes it as the render target, so a video consumer arriving before
        /// Load would render to a zero handle.
        /// </summary>
        private IntPtr playHandle = IntPtr.Zero;

        /// <summary>
        /// These paths are both the icon files and the state markers: code compares ImageLocation
        /// with them by exact string, so an icon set through a differently built path is read as
        /// neither state.
        /// </summary>
        string strCaptruePath = Application.StartupPath + "\\images\\ico\\capture.png";
        string strRecordPath = Application.StartupPath + "\\images\\ico\\record.png";
        string strRecordingPath = Application.StartupPath + "\\images\\ico\\recording.png";
        // The sound and talk pictures load at once (WaitOnLoad), through Image.FromFile: opening a listen-in
        // or a video call sets them twice in a row, and Mono's picture box throws when a second load starts
        // while the first still runs.
        string strOpenSoudPath = Application.StartupPath + "\\images\\ico\\opensoud.png".Replace('\\', Path.DirectorySeparatorChar);
        /// <summary>
        /// For monitoring types, picSoud showing this path means sound is off; picSoud_Click,
        /// LocalRecordVideo and the pause/resume event branch decide what to do from it.
        /// </summary>
        string strCloseSoudPath = Application.StartupPath + "\\images\\ico\\closesoud.png".Replace('\\', Path.DirectorySeparatorChar);
        string strImgSizePath = Application.StartupPath + "\\images\\ico\\videoSize.png";
        string strVideoSharePath = Application.StartupPath + "\\images\\ico\\videoShare.png";
        string strOpenTalkPath = Application.StartupPath + "\\images\\ico\\opentalk.png".Replace('\\', Path.DirectorySeparatorChar);
        string strCloseTalkPath = Application.StartupPath + "\\images\\ico\\closetalk.png".Replace('\\', Path.DirectorySeparatorChar);
        string strFluentPath = Application.StartupPath + "\\images\\ico\\fluent.png";
        string strRealtimePath = Application.StartupPath + "\\images\\ico\\realtime.png";
        string strSetVideoPath = Application.StartupPath + "\\images\\ico\\set.png";
        string strAudioNoNs = Application.StartupPath + "\\images\\ico\\audioNoNs.png";
        string strAudioNs = Application.StartupPath + "\\images\\ico\\audioNs.png";

        /// <summary>
        /// True after SetDisplaySize(false) managed to size picVideo to the decoded frame's aspect;
        /// while true, every Resize recomputes that layout. Choosing Fill clears it.
        /// </summary>
        private bool isRealVideoSize = false;
        /// <summary>
        /// Set as soon as the user picks either size menu item, after which the progress handler no
        /// longer switches to original size on its own.
        /// </summary>
        bool isUserFullWindows = false;
        /// <summary>
        /// Set when the user clicks the record button while recording is shown; from then on the
        /// automatic recording in the progress handler does not start again.
        /// </summary>
        bool isUserSetRecord = false;

        /// <summary>
        /// Start of the current recording; LocalRecordTimer_Tick subtracts it from the current time
        /// for the elapsed label.
        /// </summary>
        DateTime RecordStartTime = DateTime.Now;
        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread and may update btnRecording
        /// directly.
        /// </summary>
        System.Windows.Forms.Timer LocalRecordTimer = new System.Windows.Forms.Timer();

        int AudioIndex = 0;
        private string _snapPictureFullPath = string.Empty;
        private int progressDbValue = 0;
        private int videoWidth = 0;
        private int videoHeight = 0;

        /// <summary>
        /// Subscribes to two events of the shared client. The event callback is detached in
        /// UcClose, which must run before the control is dropped so stale handlers do not keep
        /// touching it.
        /// </summary>
        public UC_P2PMeeting()
        {
            InitializeComponent();
            if (Client.Devices.Interface.DataAccess.INetClient != null)
            {
                INetClient = Client.Devices.Interface.DataAccess.INetClient;
                Client.Devices.Interface.DataAccess.INetClient.OnFUNRealVideoFrameBack += INetClient_OnFUNRealVideoFrameBack;
                Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack += INetClient_OnEventCBCallBack;
            }
            InitLanguage();
        }

        /// <summary>
        /// Replaces the designer's menu texts with localized strings looked up by key; called once
        /// from the constructor.
        /// </summary>
        public void InitLanguage()
        {
            MenuItemFill.Text = LanguageParse.GetContentByKey("39089");
            tsmiSorceSize.Text = LanguageParse.GetContentByKey("39088");
            tsmitemRealTime.Text = LanguageParse.GetContentByKey("39501");
            tsmitemFluent.Text = LanguageParse.GetContentByKey("39502");
        }

        //加载
        private void UC_P2PMeeting_Load(object sender, EventArgs e)
        {
            // Only Video gets the placeholder picture and the configured size mode and back colour
            // before the first frame arrives; UpdatePicImg later clears that picture.
            switch (TalkGroupType)
            {
                case TalkGroupType.Video:
                    picVideo.ImageLocation = Application.StartupPath + "\\images\\video.png";
                    picVideo.SizeMode = (PictureBoxSizeMode)LocalConfig.RunConfig.oUiStyleModel.BackImageSizeMode;
                    picVideo.SizeMode = (PictureBoxSizeMode)LocalConfig.RunConfig.oUiStyleModel.BackImageSizeMode;
                    var color = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.DefaultBackColor);
                    this.picVideo.BackColor = color;
                    this.picVideo.BackColor = color;
                    this.picVideo.BackColor = color;
                    picSetVideo.Visible = true;
                    picAudioNs.Visible = true;
                    break;
                case TalkGroupType.Audio:
                    break;
                case TalkGroupType.MonitoringAudio:
                    break;
            }

            // Overrides the designer height so the layout maths in GetSize and SetDisplayModel
            // subtract this value from the control's height.
            pnlBottom.Height = 35;
            playHandle = picVideo.Handle;
            // Each icon is assigned only if its file exists; a missing file leaves ImageLocation
            // null, so later comparisons with the path strings match neither on nor off.
            if (File.Exists(strCaptruePath))
            {
                picCaptrue.ImageLocation = strCaptruePath;
            }
            if (File.Exists(strRecordPath))
            {
                picRecord.ImageLocation = strRecordPath;
            }
            if (File.Exists(strRecordPath))
            {
                picImgSize.ImageLocation = strImgSizePath;
            }
            if (File.Exists(strCloseSoudPath))
            {
                picSoud.ImageLocation = strCloseSoudPath;
            }
            if (File.Exists(strVideoSharePath))
            {
                picShare.ImageLocation = strVideoSharePath;
            }
            if (File.Exists(strCloseTalkPath))
            {
                picTalking.ImageLocation = strCloseTalkPath;
            }
            if (File.Exists(strSetVideoPath))
            {
                picSetVideo.ImageLocation = strSetVideoPath;
            }

            // Noise suppression is reset to off on every load to match the audioNoNs icon set
            // next; the flag lives in the global RunConfig, so this also affects other open views.
            RunConfig.isAudioProcPlayRN = false;
            if (File.Exists(strAudioNoNs))
            {
                picAudioNs.ImageLocation = strAudioNoNs;
            }

            // A config value of 1 checks the fluent menu item and shows the fluent icon; any other
            // value checks the real-time item.
            if (LocalConfig.RunConfig.isRealtime == 1)
            {
                setUiRealTime(1);
            }
            else
            {
                setUiRealTime(0);
            }

            // Second pass over the type: sets which toolbar buttons show and reconciles the sound
            // and record icons with players that may already exist for the same device channel.
            switch (TalkGroupType)
            {
                case TalkGroupType.VideoMonitoring:
                    picCaptrue.Visible = true;
                    picRecord.Visible = true;
                    picImgSize.Visible = true;
                    picSoud.Visible = true;
                    picShare.Visible = true;
                    picTalking.Visible = true;
                    picFluent.Visible = true;
                    picAudioNs.Visible = true;
                    picSetVideo.Visible = true;
                    if (this.NodeModeEx != null && this.NodeModeEx.oDeviceInfoModel != null)
                    {
                        // A PCM player for this device channel may already be running from another
                        // view; audio counts as on only when that player exists, is not paused and
                        // has no sessionId.
                        var model = PcmPlayerList.GetModelbyId(this.NodeModeEx.oDeviceInfoModel.DeviceId, this.NodeModeEx.oDeviceInfoModel.ChannelNum);

                        if (model != null && !model.isPause)
                        {
                            if (model.sessionId == null || model.sessionId == "")
                            {
                                NodeModeEx.oDeviceInfoModel.isPlayAudio = true;
                                picSoud.ImageLocation = strOpenSoudPath;
                            }
                            else
                            {
                                NodeModeEx.oDeviceInfoModel.isPlayAudio = false;
                            }
                        }
                        else
                        {
                            NodeModeEx.oDeviceInfoModel.isPlayAudio = false;
                        }
                    }
                    // Reads NodeModeEx.oDeviceInfoModel without the null check above, so
                    // VideoMonitoring needs a channel record. If the realtime player for this
                    // stream is already writing an MP4, the icon switches to recording and its
                    // file path is taken over so a later stop reports the right file.
                    var oModel = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.GetPlayer(Player.StreamType.Realtime, NodeModeEx.oDeviceInfoModel.DeviceId,
                        NodeModeEx.oDeviceInfoModel.ChannelNum, NodeModeEx.oDeviceInfoModel.nStreamType);
                    if (oModel != null)
                    {
                        if (picRecord.ImageLocation == strRecordPath && oModel.bRecordMp4 != null && oModel.LocalRecordHadle != System.IntPtr.Zero)
                        {
                            picRecord.ImageLocation = strRecordingPath;
                            recordFilePath = oModel.bRecordMp4.recordFilePath;
                        }
                    }

                    break;
                // A new video call starts with the microphone off (closed talk icon) and the
                // speaker shown open; the same realtime-player check as above adopts any recording
                // already running.
                case TalkGroupType.Video:
                    {
                        picCaptrue.Visible = true;
                        picRecord.Visible = true;
                        picImgSize.Visible = true;
                        picShare.Visible = true;
                        picTalking.Visible = true;
                        picSoud.Visible = true;
                        picFluent.Visible = true;
                        isProductAudio = false;
                        picAudioNs.Visible = true;
                        picSetVideo.Visible = true;
                        picTalking.ImageLocation = strCloseTalkPath;
                        picSoud.ImageLocation = strOpenSoudPath;
                        var pmodel = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.GetPlayer(Player.StreamType.Realtime, NodeModeEx.oDeviceInfoModel.DeviceId,
                           NodeModeEx.oDeviceInfoModel.ChannelNum, NodeModeEx.oDeviceInfoModel.nStreamType);
                        if (pmodel != null)
                        {
                            if (picRecord.ImageLocation == strRecordPath && pmodel.bRecordMp4 != null && pmodel.LocalRecordHadle != System.IntPtr.Zero)
                            {
                                picRecord.ImageLocation = strRecordingPath;
                                recordFilePath = pmodel.bRecordMp4.recordFilePath;
                            }

                        }

                    }
                    break;
                // Audio calls hide the video-only buttons (capture, record, size, share, stream
                // mode) but keep talk and sound.
                case TalkGroupType.Audio:
                    picCaptrue.Visible = false;
                    picRecord.Visible = false;
                    picImgSize.Visible = false;
                    picShare.Visible = false;
                    picTalking.Visible = true;
                    picSoud.Visible = true;
                    picFluent.Visible = false;
                    isProductAudio = false;
                    picAudioNs.Visible = true;
                    picSetVideo.Visible = true;
                    picTalking.ImageLocation = strCloseTalkPath;
                    picSoud.ImageLocation = strOpenSoudPath;
                    break;
                // Listen-in: if the audio consumer pool already plays this channel the icon is
                // left showing closed; otherwise picSoud_Click runs, and because Load set the
                // closed icon, it takes the StartSound(true) path that starts listening and flips
                // the icon to open.
                case TalkGroupType.MonitoringAudio:
                    if (this.NodeModeEx != null && this.NodeModeEx.oDeviceInfoModel != null)
                    {
                        picSoud.Visible = true;
                        picFluent.Visible = false;
                        picSetVideo.Visible = false;
                        var model = AudioConsumerDataPool.GetModelbyId(NodeModeEx.oDeviceInfoModel.DeviceId, NodeModeEx.oDeviceInfoModel.ChannelNum);
                        if (model != null && model.isPlayAudio)
                        {
                            picSoud.ImageLocation = strCloseSoudPath;
                        }
                        else
                        {
                            picSoud_Click(null, null);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Attached here rather than in the designer, so resizing and the two menus react only
            // after the control has loaded.
            this.Resize += UC_P2PMeeting_Resize;
            tsmitemRealTime.Click += tsmitemRealTime_Click;
            tsmitemFluent.Click += tsmitemFlaut_Click;
            MenuItemFill.Click += MenuItemFill_Click;
            tsmiSorceSize.Click += tsmiSorceSize_Click;

            // Ends hidden whatever the switches above set.
            picAudioNs.Visible = false;
        }

        //大小改变
        private void UC_P2PMeeting_Resize(object sender, EventArgs e)
        {
            // Only in original-ratio mode; Fill mode docks picVideo and needs no recalculation.
            if (isRealVideoSize)
            {
                SetDisplaySize(false);
            }
        }

        //创建房间
        public void CreateGroup()
        {
             //对讲房间
            GroupName = Utils.GetUserData() + "";

            // Three start paths: listen-in asks for an audio player; VideoMonitoring starts a
            // player that renders straight into picVideo; Video and Audio calls create a room
            // named GroupName, and their media later comes in as NewConsumer events handled by
            // AddConsumerModel.
            CreateTime = DateTime.Now;
            if (TalkGroupType == TalkGroupType.MonitoringAudio)
            {
                AudioPlayerId = INetClient.StartListenIn(this.NodeModeEx.oDeviceInfoModel);
            }
            else if (TalkGroupType == TalkGroupType.VideoMonitoring)
            {
                //视频监控
                NodeModeEx.oDeviceInfoModel.WinHandle = picVideo.Handle;
                // The stream type from the run config replaces whatever the channel record held,
                // so the PlayerDataPool lookups in Load, LocalRecordVideo and SetControlProject
                // use this value.
                NodeModeEx.oDeviceInfoModel.nStreamType = LocalConfig.RunConfig.StreamType;
                NodeModeEx.oDeviceInfoModel.isVideoFUNRealDecCB = false;
                NodeModeEx.oDeviceInfoModel.CellIndex = 0;
                NodeModeEx.oDeviceInfoModel.ModelEx = null;
                VideoPlayerId = INetClient.StartVideo(this.NodeModeEx.oDeviceInfoModel);
                NodeModeEx.StartRealVideoTime = DateTime.Now;
            }
            else
            {
                // Audio parameters come from the run config; video is always H264 for room
                // creation.
                MediaAudioInfo oMediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel,
                     LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
                MediaVideoInfo oMediaVideoInfo = Utils.GetMediaVideoInfo(true, "H264");
                TalkMediaGroup oTalkMediaGroup = new TalkMediaGroup();
                oTalkMediaGroup.GroupName = GroupName;
                oTalkMediaGroup.TemGroupType = TemGroupType.Dynamic;
                // A video call creates both producers but paused; UpdatePicImg later starts video
                // and picTalking_Click starts audio. An audio call asks for no producers at
                // creation; picTalking_Click starts audio production later.
                switch (TalkGroupType)
                {
                    case TalkGroupType.Video:
                        oTalkMediaGroup.isAuto2Product = true;
                        oTalkMediaGroup.isAudioProduct = true;
                        oTalkMediaGroup.isAudioProductPause = true;
                        oTalkMediaGroup.isVideoProduct = true;
                        oTalkMediaGroup.isVideoProductPause = true;
                        break;
                    case TalkGroupType.Audio:
                        oTalkMediaGroup.isAuto2Product = true;
                        oTalkMediaGroup.isAudioProduct = false;
                        oTalkMediaGroup.isAudioProductPause = true;
                        oTalkMediaGroup.isVideoProduct = false;
                        oTalkMediaGroup.isVideoProductPause = true;
                        break;
                    default:
                        break;
                }
                oTalkMediaGroup.isCreator = 1;
                // Creates the room through the shared client; consumers created for it are
                // reported back through OnEventCBCallBack, not returned here.
                INetClient.CreateMediaRoomData(oTalkMediaGroup, TalkGroupType, oMediaAudioInfo, oMediaVideoInfo);
            }
        }

        /// <summary>
        /// Ignores consumers without encodings and any whose first-encoding ssrc is already stored.
        /// Audio replaces the previous audio consumer; video is taken only for video types and
        /// replaces the previous video consumer; the first video consumer also starts the player.
        /// </summary>
        public void AddConsumerModel(ConsumerModel oConsumerModel)
        {
            if (oConsumerModel != null && oConsumerModel.RtpParameters != null && oConsumerModel.RtpParameters.encodings.Count > 0)
            {
                var ssrc = oConsumerModel.RtpParameters.encodings[0].ssrc;
                if (!ConsumerModelList.ContainsKey(ssrc))
                {
                    if (oConsumerModel.kind == "audio")
                    {
                        // ToList takes a snapshot because removing entries while enumerating the
                        // dictionary itself would throw InvalidOperationException.
                        foreach (var item in ConsumerModelList.Where(m => m.Value.kind == "audio").ToList())
                        {
                            if (item.Value.RtpParameters != null && item.Value.RtpParameters.encodings.Count > 0)
                            {
                                // Removal uses the same first-encoding ssrc the entries were added
                                // under; an entry whose encodings list became empty would stay.
                                ConsumerModelList.Remove(item.Value.RtpParameters.encodings[0].ssrc);
                            }

                        }
                        ConsumerModelList.Add(ssrc, oConsumerModel);
                        if (!isInitWave)
                        {
                            int rate = LocalConfig.RunConfig.AudioRate;
                            int channels = LocalConfig.RunConfig.AudioChannel;
                            if (oConsumerModel.RtpParameters.codecs.Count > 0)
                            {
                                rate = oConsumerModel.RtpParameters.codecs[0].clockRate;
                                channels = oConsumerModel.RtpParameters.codecs[0].channels;
                            }
                        }
                    }
                    // Consumers of any other kind are not stored.
                    if (oConsumerModel.kind == "video")
                    {
                        if (TalkGroupType == TalkGroupType.VideoMonitoring || TalkGroupType == Comm.VideoEnum.TalkGroupType.Video)
                        {

                            // For a gateway device the consumer must belong to this control's
                            // channel: with ChannelNum "1" and a consumer whose appData.channelId
                            // is "2" the method returns and the consumer is not stored.
                            if (this._NodeModeEx.oDeviceInfoModel != null
                                && this._NodeModeEx.oDvsModel.nDevType == DeviceType.MijiaGateway
                                && this._NodeModeEx.oDeviceInfoModel.ChannelNum != oConsumerModel.appData.channelId)
                            {
                                return;
                            }

                            foreach (var item in ConsumerModelList.Where(m => m.Value.kind == "video").ToList())
                            {
                                if (item.Value.RtpParameters != null && item.Value.RtpParameters.encodings.Count > 0)
                                {
                                    ConsumerModelList.Remove(item.Value.RtpParameters.encodings[0].ssrc);
                                }
                            }
                            ConsumerModelList.Add(ssrc, oConsumerModel);



                            // Only the first video consumer starts a player; a later replacement
                            // consumer is stored but the existing player keeps running, since
                            // VideoPlayerId is then non-zero.
                            if (VideoPlayerId == System.IntPtr.Zero)
                            {
                                // The task waits 2 s, then builds a channel record that carries
                                // the consumer in ModelEx, the peer's display name, the group name
                                // and the saved picVideo handle. VideoPlayerId is written from
                                // this worker thread.
                                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                                {
                                    System.Threading.Thread.Sleep(2000);
                                    DeviceInfoModel deviceInfoModel = new DeviceInfoModel();
                                    deviceInfoModel.ModelEx = oConsumerModel;
                                    deviceInfoModel.Status = 1;
                                    deviceInfoModel.AvName = oPeerModel.displayName;
                                    deviceInfoModel.DeviceId = oConsumerModel.peerId;
                                    deviceInfoModel.CameraId = oConsumerModel.DeviceId;
                                    deviceInfoModel.WinHandle = playHandle;
                                    deviceInfoModel.TalkGroupName = GroupName;
                                    if (oConsumerModel.appData != null)
                                    {
                                        deviceInfoModel.ChannelNum = oConsumerModel.appData.channelId;
                                    }
                                    this.VideoPlayerId = Client.Devices.Interface.DataAccess.INetClient.StartVideo(deviceInfoModel);
                                });
                                task.Start();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the shared client for frames; the handler does not look at pUsr. Exceptions
        /// are swallowed so nothing propagates into the client's callback thread.
        /// </summary>
        private void INetClient_OnFUNRealVideoFrameBack(IntPtr pFrameBuf, int nFrameLen, DataFrameType VideoFrameType, DataEndcodeType bDataEndcodeType, long llFrameStamp, IntPtr pUsr)
        {
            try
            {
                switch (bDataEndcodeType)
                {
                    case DataEndcodeType.MIJIA_H264:
                    case DataEndcodeType.MIJIA_H265:
                    case DataEndcodeType.VIDEO_JPEG:
                    case DataEndcodeType.VIDEO_H264:
                    case DataEndcodeType.VIDEO_H265:
                    case DataEndcodeType.PROG_DATA_TYPE_VIDEO_JPEG:
                    case DataEndcodeType.PROG_DATA_TYPE_VIDEO_H264:
                    case DataEndcodeType.PROG_DATA_TYPE_VIDEO_H265:
                        // Only video-coded frames count; the first one switches the video area
                        // from placeholder to live view.
                        if (!isPicImg)
                        {
                            UpdatePicImg();
                            isPicImg = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private delegate void UpdatePicImgDelegate();
        /// <summary>
        /// Invoke is synchronous, so the frame callback waits until the UI work below is done
        /// before it sets isPicImg.
        /// </summary>
        private void UpdatePicImg()
        {
            if (this.InvokeRequired)
            {
                UpdatePicImgDelegate del = new UpdatePicImgDelegate(UpdatePicImg);
                this.Invoke(del);
            }
            else
            {
                switch (TalkGroupType)
                {
                    case TalkGroupType.Video:
                        picVideo.Image = null;
                        var color = ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.VideoBackColor);
                        picVideo.BackColor = color;
                        // Starts local video production in the call room; CreateGroup left it
                        // paused, so a video call sends video only after a remote frame or a
                        // matching NewPeer event.
                        INetClient.StartProductVideo(GroupName);
                        break;
                    case TalkGroupType.Audio:
                        picVideo.ImageLocation = Application.StartupPath + "\\images\\audio.png";
                        break;
                    case TalkGroupType.MonitoringAudio:
                        picVideo.ImageLocation = Application.StartupPath + "\\images\\audio.png";
                        break;
                    case TalkGroupType.VideoMonitoring:
                        picVideo.Image = null;
                        break;
                }
            }
        }

        private delegate void UpdateNewPeerModelDelegate(PeerModel oPeerModel);
        private void UpdateNewPeer(PeerModel oPeerModel)
        {
            if (this.InvokeRequired)
            {
                UpdateNewPeerModelDelegate del = new UpdateNewPeerModelDelegate(UpdateNewPeer);
                this.Invoke(del, oPeerModel);
            }
        }

        /// <summary>
        /// Runs on the client's thread for every event. VideoSnap is handled first and returns;
        /// then a block for monitoring types matches events by device and channel; finally a switch
        /// handles room and intercom events. UI changes are posted through UISync.Execute.
        /// </summary>
        private void INetClient_OnEventCBCallBack(int llUserData, EventCallBackModel oEventCallBackModel)
        {
            // VideoSnap carries an UpdatePlayerIdModel when a player is replaced; following the
            // new id keeps capture, display size and StopVideo pointed at the live player. Other
            // payload types are ignored.
            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoSnap)
            {
                try
                {
                    if (oEventCallBackModel.ModelEx != null)
                    {
                       var model= oEventCallBackModel.ModelEx  as UpdatePlayerIdModel;
                        if (model != null && VideoPlayerId == model.oldPlayerId)
                        {
                            VideoPlayerId = model.newPlayerId;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.Message);
                }
                return;
            }
            // Monitoring events carry no room name, so the branches below match on device id and
            // channel number instead.
            if (TalkGroupType == TalkGroupType.MonitoringAudio || TalkGroupType == TalkGroupType.VideoMonitoring)
            {
                // Pause and resume events flip the speaker icon only when it shows the opposite
                // state, so a repeated event changes nothing. StopSound queues such a pause event
                // itself, and it returns through here to every control showing that channel.
                if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoMediaResumemediaConsumer
                    || oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoMediaPausemediaConsumer)
                {

                    var oConsumerPauseModel = oEventCallBackModel.ModelEx as RequestMedia;
                    if (oConsumerPauseModel != null && this.NodeModeEx != null && this.NodeModeEx.oDeviceInfoModel != null &&
                        this.NodeModeEx.oDeviceInfoModel.DeviceId == oConsumerPauseModel.devId && this.NodeModeEx.oDeviceInfoModel.ChannelNum == oConsumerPauseModel.channelId)
                    {
                        UISync.Execute(() =>
                        {
                            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoMediaPausemediaConsumer
                                   && picSoud.ImageLocation == strOpenSoudPath)
                            {
                                picSoud.ImageLocation = strCloseSoudPath;
                            }
                            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoMediaResumemediaConsumer &&
                            picSoud.ImageLocation == strCloseSoudPath)
                            {
                                picSoud.ImageLocation = strOpenSoudPath;
                            }
                        });
                    }
                }


                // Recording start/stop results for the same device channel keep the record icon in
                // step even when another view started or stopped the recording; a stop also hides
                // the elapsed label and clears the handle.
                if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.LocalRecordingStartRet ||
                    oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.LocalRecordingStopRet)
                {

                    var oConsumerPauseModel = oEventCallBackModel.ModelEx as DeviceInfoModel;
                    if (oConsumerPauseModel != null && this.NodeModeEx != null && this.NodeModeEx.oDeviceInfoModel != null &&
                        this.NodeModeEx.oDeviceInfoModel.DeviceId == oConsumerPauseModel.DeviceId
                        && this.NodeModeEx.oDeviceInfoModel.ChannelNum == oConsumerPauseModel.ChannelNum)
                    {

                        UISync.Execute(() =>
                        {
                            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.LocalRecordingStartRet
                                   && picRecord.ImageLocation == strRecordPath)
                            {
                                picRecord.ImageLocation = strRecordingPath;
                            }
                            if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.LocalRecordingStopRet &&
                            picRecord.ImageLocation == strRecordingPath)
                            {
                                picRecord.ImageLocation = strRecordPath;
                                btnRecording.Visible = false;

                                LocalRecordHadle = System.IntPtr.Zero;
                            }
                        });
                    }
                }




                // Inside this block the type is a monitoring one, so this runs for
                // VideoMonitoring. The event's GPSVehicleModel.Ex must be the channel record for
                // this device and channel.
                if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.MediaProductProgress)
                {
                    if (TalkGroupType == TalkGroupType.VideoMonitoring || TalkGroupType == TalkGroupType.Video)
                    {
                        if (oEventCallBackModel.GPSVehicleModel != null
                            && oEventCallBackModel.GPSVehicleModel.Ex != null)
                        {
                            var model = oEventCallBackModel.GPSVehicleModel.Ex as DeviceInfoModel;
                            if (model != null
                             && oEventCallBackModel.ModelEx != null
                            && model.DeviceId == NodeModeEx.oDvsModel.szIDNO
                            && model.ChannelNum == NodeModeEx.oDeviceInfoModel.ChannelNum)
                            {

                                // Only for a channel record with no sessionId.
                                if (model.sessionId == null || model.sessionId == "")
                                {
                                    UISync.Execute(() =>
                                    {
                                        {
                                            int nRecvBytes = 0;
                                            // ModelEx holds the received rate; text that does not
                                            // parse leaves 0, shown as "0 kb/s".
                                            int.TryParse(oEventCallBackModel.ModelEx.ToString(), out nRecvBytes);

                                            lblRate.Text = nRecvBytes + " kb/s";
                                        }

                                        // With RunConfig.isRealVideoSize on, the field off and no
                                        // user choice, SetDisplaySize(false) runs; once it
                                        // succeeds the field turns true and this stops firing. If
                                        // no decoded size is known yet, it is tried again on the
                                        // next progress event.
                                        if (LocalConfig.RunConfig.isRealVideoSize && isRealVideoSize != LocalConfig.RunConfig.isRealVideoSize && !isUserFullWindows)
                                        {
                                            SetDisplaySize(false);
                                        }
                                        //判断是否自动录像
                                        if (LocalConfig.RunConfig.AutoRecord && LocalRecordHadle == System.IntPtr.Zero && !isUserSetRecord)
                                        {
                                            // The handle check and isUserSetRecord keep
                                            // auto-recording from restarting once it runs or after
                                            // the user stopped it.
                                            LocalRecordVideo();
                                        }
                                    });

                                }

                            }
                        }

                    }
                }
                // Within the monitoring block this serves listen-in; it applies only while the
                // channel record has no sessionId.
                if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.VideoMediaProductPauseProgress)
                {
                    if (TalkGroupType == TalkGroupType.Audio || TalkGroupType == TalkGroupType.MonitoringAudio)
                    {

                        if (NodeModeEx != null && NodeModeEx.oDvsModel != null && oEventCallBackModel.GPSVehicleModel != null
                            && NodeModeEx.oDvsModel.szIDNO == oEventCallBackModel.GPSVehicleModel.DeviceId && NodeModeEx.oDeviceInfoModel.ChannelNum == NodeModeEx.oDeviceInfoModel.ChannelNum)
                        {

                            if (NodeModeEx.oDeviceInfoModel.sessionId == null || NodeModeEx.oDeviceInfoModel.sessionId == "")
                            {

                                UISync.Execute(() =>
                                {
                                    // Comparing first avoids reassigning ImageLocation, and so
                                    // reloading the picture, on every progress event.
                                    if (Application.StartupPath + "\\images\\audio.png" != picVideo.ImageLocation)
                                    {
                                        picVideo.ImageLocation = Application.StartupPath + "\\images\\audio.png";
                                    }
                                    {
                                        int nRecvBytes = 0;
                                        int.TryParse(oEventCallBackModel.ModelEx.ToString(), out nRecvBytes);
                                        // This rate is divided by 8 before display: a ModelEx of
                                        // "256" shows "32 kb/s".
                                        lblRate.Text = (nRecvBytes / 8) + " kb/s";
                                    }

                                }
                                );
                            }
                        }
                    }
                }
            }
            // Room and intercom events. For Video and Audio calls, events for another room are
            // dropped; monitoring types handle them whatever their GroupName, since their intercom
            // uses DefaultGroupName.
            switch (oEventCallBackModel.bEventCallBackModelType)
            {
                case EventCallBackModelType.NewPeer:
                    if (oEventCallBackModel.GroupName != GroupName)
                    {
                        if (TalkGroupType == TalkGroupType.Video || TalkGroupType == TalkGroupType.Audio)
                        {
                            return;
                        }
                    }
                    // The payload must be a PeerModel; NewPeer then compares its id with this
                    // control's peer.
                    if (oEventCallBackModel.ModelEx is PeerModel)
                    {

                        NewPeer(oEventCallBackModel);
                    }
                    break;
                case EventCallBackModelType.NewConsumer:
                    if (oEventCallBackModel.GroupName != GroupName)
                    {
                        if (TalkGroupType == TalkGroupType.Video || TalkGroupType == TalkGroupType.Audio)
                        {
                            return;
                        }
                    }
                    // Payloads that are not ConsumerModel are ignored.
                    var oConsumerModel = oEventCallBackModel.ModelEx as ConsumerModel;
                    if (oConsumerModel != null)
                    {
                        AddConsumerModel(oConsumerModel);
                    }
                    break;
                case EventCallBackModelType.PeerScoketClosed:
                    // Serialising ModelEx and reading it back converts whatever object the event
                    // carries into a ClosePeerModel.
                    var result = JsonHelper.JsonToObject<ClosePeerModel>(
                           JsonHelper.ObjectToJson(oEventCallBackModel.ModelEx));
                    // Acts only when the closed socket belongs to the open intercom: same room,
                    // same media id and same device; it then stops the intercom and shows a
                    // notice.
                    if (result != null && result.roomId == this.DefaultGroupName
                        && this.talkMediaId == llUserData
                        && NodeModeEx != null
                        && NodeModeEx.oDvsModel.szIDNO == result.devId)
                    {
                        UISync.Execute(() =>
                        {
                            this.startTalkingByVideoMonitoring(false);
                            var window = new NotifyWindow(LanguageParse.GetContentByKey("69220") + LanguageParse.GetContentByKey("30103"));
                            window.SetDimensions(220, 120);
                            window.Notify(this);
                        });
                    }
                    break;
                case EventCallBackModelType.MeetingUserAdd://新加入
                    if (oEventCallBackModel.GroupName != GroupName)
                    {
                        if (TalkGroupType == TalkGroupType.Video || TalkGroupType == TalkGroupType.Audio)
                        {
                            return;
                        }
                    }
                    // When a member joins, only the creator asks the server to add this control's
                    // peer to the room and start producing.
                    var peerId = oEventCallBackModel.ModelEx as MediaGroupEx;

                    // The payload must be a MediaGroupEx for this room, and this side must be the
                    // creator.
                    if (peerId != null && peerId.GroupName == GroupName && isCreator)
                    {
                        //更新会议
                        JoinRoomProduct model = new JoinRoomProduct();
                        model.roomId = GroupName;
                        if (Utils.oCureNodeModeEx != null)
                        {
                            model.creatorId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                            model.creatorName = "";
                        }
                        model.TalkGroupType = TalkGroupType;
                        model.DevList = new List<string>();
                        model.DevList.Add(oPeerModel.id);
                        INetClient.SendMsg2Server("", "JoinRoomAndProduct", model);
                    }
                    break;
                case EventCallBackModelType.JoinSubTalkResult:
                    // The intercom room joined while still opening. On a worker thread, after 1 s,
                    // the server is asked to set the sub-talk for this device channel.
                    if (bTalkStatus == TalkStatus.opening && DefaultGroupName == oEventCallBackModel.GroupName
                        && this.talkMediaId == llUserData)
                    {
                        Task task = new Task(() =>
                        {
                            {
                                System.Threading.Thread.Sleep(1000);
                                CanSubTalkModel subTalkModel = new CanSubTalkModel();
                                subTalkModel.roomId = DefaultGroupName;
                                subTalkModel.devId = NodeModeEx.oDvsModel.szIDNO;
                                subTalkModel.channelId = NodeModeEx.oDeviceInfoModel == null ? "" : NodeModeEx.oDeviceInfoModel.ChannelNum;
                                subTalkModel.serverId = NodeModeEx.oDvsModel.ServerCode;
                                if (Utils.oCureLoginModel != null)
                                {
                                    subTalkModel.srcDevId = Utils.oCureLoginModel.DevId;
                                }
                                // A blocking request, which is why it runs on the task rather than
                                // the callback thread.
                                var data = INetClient.GetMsgFromServer(DefaultGroupName, "setSubTalk", subTalkModel);
                                if (data != null)
                                {
                                    var responseModel = JsonHelper.JsonToObject<ResponseModel<ErrorCodeModel>>(data);
                                    // A reply that fails to parse or lacks code 200 stops the
                                    // intercom and shows a notice; a null reply skips this check
                                    // and the state still becomes opened.
                                    if (responseModel == null || responseModel.data == null || responseModel.data.errorCode != 200)
                                    {
                                        UISync.Execute(() =>
                                        {
                                            this.startTalkingByVideoMonitoring(false);
                                            var window = new NotifyWindow(LanguageParse.GetContentByKey("69220") + LanguageParse.GetContentByKey("64005"));
                                            window.SetDimensions(220, 120);
                                            window.Notify(this);
                                        });

                                        return;
                                    }
                                }
                                // Written from the worker thread; picTalking_Click treats opened
                                // like opening, both leading to stop.
                                bTalkStatus = TalkStatus.opened;
                            }
                        }
                        );
                        task.Start();
                    }
                    break;
                case EventCallBackModelType.JoinSubTalkProgress:
                    // A progress event while the intercom is still opening is taken as failure and
                    // tears it down.
                    if (bTalkStatus == TalkStatus.opening &&
                               this.talkMediaId == llUserData && DefaultGroupName == oEventCallBackModel.GroupName)
                    {
                        UISync.Execute(() =>
                        {
                            this.startTalkingByVideoMonitoring(false);
                        });
                    }
                    break;
                case EventCallBackModelType.UpdateMicState:
                    if (oEventCallBackModel.GroupName != GroupName)
                    {
                        if (TalkGroupType == TalkGroupType.Video || TalkGroupType == TalkGroupType.Audio)
                        {
                            return;
                        }
                    }
                    if (TalkGroupType == TalkGroupType.VideoMonitoring)
                    {
                        break;
                    }
                    // For calls, sends PauseCustomer with isPause 0 for every stored audio
                    // consumer; VideoMonitoring skips it.
                    Pause(0, "audio");
                    break;
                case EventCallBackModelType.MeetingClose:
                case EventCallBackModelType.MeetingOut:
                    // The as-cast result is dereferenced directly, so these events must carry a
                    // MeetingOut payload.
                    MeetingOut oMeetingOut = oEventCallBackModel.ModelEx as MeetingOut;
                    if (oMeetingOut.roomId == GroupName)
                    {
                        // The close event fires first; the message box below is queued separately
                        // and only for MeetingOut.
                        if (OnUcClose != null)
                        {
                            OnUcClose(this);
                        }
                        if (oEventCallBackModel.bEventCallBackModelType == EventCallBackModelType.MeetingOut)
                        {
                            UISync.Execute(() =>
                            {
                                string showMsg = LanguageParse.GetContentByKey("96075");
                                // Statuses other than the three listed keep the default text.
                                switch (oMeetingOut.status)
                                {
                                    case MeetingOutStatus.byMemberExitAction:
                                        showMsg = LanguageParse.GetContentByKey("96076");
                                        break;
                                    case MeetingOutStatus.meetingOutByTimeout:
                                        showMsg = LanguageParse.GetContentByKey("96077");
                                        break;
                                    case MeetingOutStatus.meetingOutByAdminAction:
                                        showMsg = LanguageParse.GetContentByKey("96085");
                                        break;
                                }
                                MessageBox.Show(showMsg);
                            });
                        }
                    }
                    break;
                case EventCallBackModelType.SubTalkStatus:
                case EventCallBackModelType.SubTalkStatusNotify:
                    // Matches the intercom room by DefaultGroupName. Any status hides the spinner
                    // and restores the talk button; a status other than 200 also stops the
                    // intercom and shows the code, e.g. ":403".
                    var oSubTalkStatus = oEventCallBackModel.ModelEx as SubTalkStatus;
                    if (oSubTalkStatus != null && oSubTalkStatus.roomId == this.DefaultGroupName)
                    {
                        UISync.Execute(() =>
                        {
                            loadingView.Stop();
                            this.loadingView.Visible = false;
                            this.picTalking.Visible = true;
                        });
                        if (oSubTalkStatus.status != 200)
                        {
                            UISync.Execute(() =>
                            {
                                this.startTalkingByVideoMonitoring(false);
                               var window = new NotifyWindow(LanguageParse.GetContentByKey("69220") + LanguageParse.GetContentByKey("64005") + "," + LanguageParse.GetContentByKey("30101") + ":" + oSubTalkStatus.status);
                                window.SetDimensions(220, 120);
                                window.Notify(this);
                            });

                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Compares against this control's peer id; a match switches the video area to live view
        /// (and for video calls starts producing video).
        /// </summary>
        private void NewPeer(EventCallBackModel oEventCallBackModel)
        {
            var oPeerModel = oEventCallBackModel.ModelEx as PeerModel;
            if (oPeerModel != null && oPeerModel.id == this.oPeerModel.id)
            {
                UpdatePicImg();
            }
        }

        private delegate void UpdateUIDbDelegate(int db);
        private void DoUpdateUIDb(int db)
        {
            if (this.InvokeRequired)
            {
                UpdateUIDbDelegate del = new UpdateUIDbDelegate(DoUpdateUIDb);
                this.Invoke(del, db);
            }
        }
        //屏幕关闭
        public void UcClose()
        {
            // Detached first so no callback touches the fields being reset below.
            Client.Devices.Interface.DataAccess.INetClient.OnEventCBCallBack -= INetClient_OnEventCBCallBack;
            RunConfig.isAudioProcPlayRN = false;
            if (NodeModeEx != null && NodeModeEx.oDvsModel != null)
            {
                string szChannelId = "";
                string szServerCode = "";
                if (NodeModeEx.oDeviceInfoModel != null)
                {
                    szChannelId = NodeModeEx.oDeviceInfoModel.ChannelNum;
                    szServerCode = NodeModeEx.oDeviceInfoModel.ServerCode;
                }
                // Listen-in is stopped for every type whenever the device is known; the channel
                // and server code stay empty strings without a channel record.
                INetClient.StopListenIn(NodeModeEx.oDvsModel.szIDNO, szChannelId, szServerCode);
            }

            // Listen-in never started a video player, so only other types stop VideoPlayerId.
            if (TalkGroupType != TalkGroupType.MonitoringAudio)
            {
                INetClient.StopVideo(VideoPlayerId);
            }

            // Clears audio flags and pauses the audio for the device channel before the rooms are
            // left.
            StopSound();
            // Calls leave their room and any intercom room; the creator also tells the server the
            // meeting is out for this peer.
            if (TalkGroupType == TalkGroupType.Audio || TalkGroupType == TalkGroupType.Video)
            {

                Client.Devices.Interface.DataAccess.INetClient.LeaveRoom(GroupName);
                Client.Devices.Interface.DataAccess.INetClient.LeaveRoom(DefaultGroupName);
                if (isCreator)
                {
                    MeetingOut model = new MeetingOut();
                    model.roomId = GroupName;
                    if (Utils.oCureNodeModeEx != null)
                    {
                        model.creatorId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                    }
                    model.devList = new List<string>();
                    model.devList.Add(oPeerModel.id);
                    INetClient.SendMsg2Server("", "meetingOut", model);
                }
            }
            // Monitoring types leave the intercom room here.
            if (DefaultGroupName != null && DefaultGroupName != "")
            {
                Client.Devices.Interface.DataAccess.INetClient.LeaveRoom(DefaultGroupName);
            }
            // Resets the intercom so a later talk click starts from none.
            bTalkStatus = TalkStatus.none;
            DefaultGroupName = "";

            ConsumerModelList.Clear();
            GroupName = "";
        }

        /// <summary>
        /// Sends one PauseCustomer per stored consumer of the given kind in GroupName; Where never
        /// yields null, so with no consumers nothing is sent.
        /// </summary>
        private void Pause(int isPause, string kind)
        {
            var oConsumerModelList = ConsumerModelList.Values.Where(m => m.kind == kind);
            if (oConsumerModelList != null)
            {
                foreach (var oConsumerModel in oConsumerModelList)
                {
                    Client.Devices.Interface.DataAccess.INetClient.PauseCustomer(GroupName, oConsumerModel.id, isPause);
                }
            }
        }


        /// <summary>
        /// Asks the server for a key frame on each stored video consumer in GroupName.
        /// </summary>
        private void GetKeyFrame()
        {
            var oConsumerModelList = ConsumerModelList.Values.Where(m => m.kind == "video");
            if (oConsumerModelList != null)
            {
                foreach (var oConsumerModel in oConsumerModelList)
                {
                    Client.Devices.Interface.DataAccess.INetClient.RequestConsumerKeyFrame(GroupName, oConsumerModel.id);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Pause(0, "audio");
        }

        private void picCaptrue_Click(object sender, EventArgs e)
        {
            // Needs a running video player; otherwise the click does nothing.
            if (NodeModeEx != null && INetClient != null && VideoPlayerId != IntPtr.Zero)
            {
                if (RunConfig.PicSavePath == "")
                {
                    // An empty save path is defaulted and written back to the run config, so later
                    // captures reuse it.
                    RunConfig.PicSavePath = Application.StartupPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\images";
                }
                if (!Directory.Exists(RunConfig.PicSavePath))
                {
                    Directory.CreateDirectory(RunConfig.PicSavePath);
                }

                // A day folder and images folder are always appended: with PicSavePath "D:\pics"
                // the file lands in D:\pics\<yyyyMMdd>\images. The default path above already ends
                // in such folders, so it nests them twice.
                string path = RunConfig.PicSavePath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\images";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string szFileName = Utils.GetRecordFileName(NodeModeEx.oDvsModel.szIDNO, "jpg");
                string szFullPathName = path + "\\" + szFileName;
                if (INetClient.CapturePicture(szFullPathName, VideoPlayerId))
                {
                    ShowFileMsg(szFullPathName, false);
                }
            }
        }

        /// <summary>
        /// Shows a corner notice for a saved picture or recording, with buttons to reveal or open
        /// it.
        /// </summary>
        public void ShowFileMsg(string picFullPath, bool isRecord)
        {
            // Both button handlers read this field, so a newer notice changes the file an older
            // notice opens.
            _snapPictureFullPath = picFullPath;
            string showMsg = LanguageParse.GetContentByKey("24010");
            if (isRecord)
            {
                showMsg = LanguageParse.GetContentByKey("27066");
            }
            var notifyWindow = new NotifyWindow(string.Format(LanguageParse.GetContentByKey("39773") + "：{0}...", picFullPath),
                showMsg);
            notifyWindow.SetDimensions(220, 120);
            notifyWindow.ViewClicked += snapNotifyWindow_ViewClicked;//查看
            notifyWindow.OpenFile += snapNotifyWindow_OpenFile;
            notifyWindow.Notify(this);
        }

        private void snapNotifyWindow_ViewClicked(object sender, EventArgs e)
        {
            // Starts Explorer with /select so the saved file is highlighted in its folder.
            Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\Explorer.exe",
                        "/select, \"" + _snapPictureFullPath + "\"");
        }

        private void snapNotifyWindow_OpenFile(object sender, EventArgs e)
        {
            try
            {
                // Opens the file with its associated program; failures such as a deleted file are
                // logged, not shown.
                if (_snapPictureFullPath != string.Empty)
                {
                    Process.Start(_snapPictureFullPath);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Clicking while recording is shown marks the stop as the user's, which blocks
        /// auto-recording from starting it again.
        /// </summary>
        private void picRecord_Click(object sender, EventArgs e)
        {
            if (picRecord.ImageLocation == strRecordingPath)
            {
                isUserSetRecord = true;
            }
            LocalRecordVideo();
        }

        //开启录像
        public void LocalRecordVideo()
        {
            // Toggles on the record icon: the idle icon starts a recording, any other value stops
            // one. Nothing happens unless a realtime player exists for this stream.
            if (NodeModeEx != null && NodeModeEx.oDeviceInfoModel != null)
            {
                var oModel = PlayerDataPool.GetPlayer(Player.StreamType.Realtime, NodeModeEx.oDeviceInfoModel.DeviceId,
                        NodeModeEx.oDeviceInfoModel.ChannelNum, NodeModeEx.oDeviceInfoModel.nStreamType);
                if (oModel != null)
                {

                    // The icon, not LocalRecordHadle, decides the direction, so the icon must
                    // follow every start and stop.
                    if (picRecord.ImageLocation == strRecordPath)
                    {
                        // Another view may already be recording this stream; then only the icon is
                        // updated.
                        if (oModel.bRecordMp4 != null && oModel.LocalRecordHadle != System.IntPtr.Zero)
                        {
                            picRecord.ImageLocation = strRecordingPath;
                            return;
                        }
                        if (Client.Comm.LocalConfig.RunConfig.RecordFileSavePath == "")
                        {
                            Client.Comm.LocalConfig.RunConfig.RecordFileSavePath = Application.StartupPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\LocalRecord";
                        }
                        if (!Directory.Exists(Client.Comm.LocalConfig.RunConfig.RecordFileSavePath))
                        {
                            Directory.CreateDirectory(Client.Comm.LocalConfig.RunConfig.RecordFileSavePath);
                        }
                        // Files go to <RecordFileSavePath>\<device id>\<yyyy-MM-dd>\<name>.mp4;
                        // missing folders are created first.
                        string path = Client.Comm.LocalConfig.RunConfig.RecordFileSavePath + "\\" + this.NodeModeEx.oDvsModel.szIDNO + "\\" + DateTime.Now.ToString("yyyy-MM-dd");
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        string szFileName = Utils.GetRecordFileName(NodeModeEx.oDvsModel.szIDNO, "mp4");
                        recordFilePath = path + "\\" + szFileName;
                        DeviceInfoModel model = Utils.DvsModel2DeviceInfoModel(NodeModeEx.oDvsModel);
                        model.ChannelNum = NodeModeEx.oDeviceInfoModel.ChannelNum;
                        // The recording is taken from the channel's video play handle; a zero
                        // result leaves the icon and timer untouched.
                        LocalRecordHadle = INetClient.StartLocalRecord(model, NodeModeEx.oDeviceInfoModel.VideoPlayHandle, recordFilePath);
                        if (LocalRecordHadle != IntPtr.Zero)
                        {
                            // StartSound(false) keeps the speaker as the icon shows but makes sure
                            // an audio consumer exists (starting listen-in if none), so the
                            // recording can include audio.
                            StartSound(false);
                            StartRecord();
                        }
                    }
                    else
                    {
                        // Stop path: ends the recording for this device, channel and stream type.
                        INetClient.StopLocalRecord(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum,
                            NodeModeEx.oDeviceInfoModel.nStreamType);

                        // If the user has sound off, the audio consumer that the recording kept
                        // alive is paused again.
                        if (picSoud.ImageLocation == strCloseSoudPath)
                        {
                            INetClient.PauseCustomerByDevId(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum, "", true, false,
                                       NodeModeEx.oDeviceInfoModel.ServerCode);
                        }
                        LocalRecordHadle = System.IntPtr.Zero;

                        // Posted to the UI thread because the timer and controls must be touched
                        // there; the notice then offers the finished file.
                        UISync.Execute(() =>
                        {
                            if (LocalRecordTimer != null)
                            {
                                LocalRecordTimer.Tick -= LocalRecordTimer_Tick;
                                LocalRecordTimer.Stop();
                            }
                            btnRecording.Visible = false;
                            this.picRecord.ImageLocation = strRecordPath;
                            ShowFileMsg(this.recordFilePath, true);
                        });

                    }
                }
            }
        }

        public event EventHandler<EventArgs> OnBtnRecordingClick;

        public event UcCloseDelegate OnUcStatus;

        /// <summary>
        /// Each call adds one Tick handler, so StartRecord and StopRecord (or the stop path in
        /// LocalRecordVideo) must be paired or the label updates twice per second.
        /// </summary>
        public void StartRecord()
        {
            RecordStartTime = DateTime.Now;
            LocalRecordTimer.Interval = 1000;
            btnRecording.Visible = true;
            // Tick fires once per second; the label is already visible but keeps its old text
            // until the first tick.
            LocalRecordTimer.Tick += LocalRecordTimer_Tick;
            LocalRecordTimer.Start();
            if (File.Exists(strRecordingPath))
            {
                picRecord.ImageLocation = strRecordingPath;
            }
        }

        private void LocalRecordTimer_Tick(object sender, EventArgs e)
        {
            // Whole elapsed seconds, formatted by SecToHhms; 75 seconds after start the label is
            // updated from 75.
            int iTotalSeconds = (int)(DateTime.Now - RecordStartTime).TotalSeconds;
            btnRecording.Text = Utils.SecToHhms(iTotalSeconds);
        }
        public void StopRecord()
        {
            LocalRecordTimer.Tick -= LocalRecordTimer_Tick;
            LocalRecordTimer.Stop();
            btnRecording.Visible = false;
        }

        private void btnRecording_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// picImgSize.Location is relative to the toolbar panel, so the control's video height is
        /// added to drop the menu to the toolbar row: an icon at (131,5) under a 302-pixel video
        /// opens at control point (131,307), converted to screen.
        /// </summary>
        private void picImgSize_Click(object sender, EventArgs e)
        {
            var point = this.PointToScreen(picImgSize.Location);
            point.Y += picVideo.Height;
            contextmenuVideoSize.Show(point);
        }

        /// <summary>
        /// Fill mode; clearing isRealVideoSize stops Resize from recalculating the layout.
        /// </summary>
        private void MenuItemFill_Click(object sender, EventArgs e)
        {
            isUserFullWindows = true;
            SetDisplaySize(true);
            isRealVideoSize = false;
        }

        /// <summary>
        /// Marks a user choice even when no decoded size is known yet and the layout stays
        /// unchanged.
        /// </summary>
        private void tsmiSorceSize_Click(object sender, EventArgs e)
        {
            isUserFullWindows = true;
            SetDisplaySize(false);
        }

        /// <summary>
        /// true docks picVideo to fill; false fits it to the decoded frame's aspect when the player
        /// reports a size.
        /// </summary>
        private void SetDisplaySize(bool isfull)
        {
            if (isfull)
            {
                picVideo.Dock = DockStyle.Fill;
            }
            else
            {
                // Requires a running player whose decoded size is non-zero; otherwise nothing
                // changes and isRealVideoSize stays as it was.
                if (VideoPlayerId != IntPtr.Zero && INetClient != null)
                {
                    var model = INetClient.GeDecImageSize(VideoPlayerId);
                    if (model != null && model.Width != 0 && model.Height != 0)
                    {
                        SetDisplayModel(model.Width, model.Height);
                        isRealVideoSize = true;
                    }
                }
            }
        }

        /// <summary>
        /// Undocks picVideo, sizes it with GetSize and centres it along the axis with spare room. A
        /// zero width or height falls back to fill.
        /// </summary>
        public void SetDisplayModel(int width, int height)
        {
            if (width != 0 && height != 0)
            {
                this.videoWidth = width;
                this.videoHeight = height;
                picVideo.Dock = DockStyle.None;
                picVideo.Size = GetSize(width, height);
                // The usable height excludes the toolbar panel.
                int curHeight = this.Height - pnlBottom.Height;

                // Whichever ratio is smaller shows the axis with spare space. With a 503x304 area
                // and a 1280x720 frame the size is 503x282; 1 is not below 0.93, so
                // Top=(304-282)/2=11 and Left=0.
                double widthAcpect = (double)picVideo.Width / (double)this.Width;
                double heightAcpect = (double)picVideo.Height / (double)curHeight;
                ///虽然取最大的宽高比可以保证不会超出区域值  但会导致过小
                if (widthAcpect < heightAcpect)
                {
                    picVideo.Left = (this.Width - picVideo.Width) / 2;
                    picVideo.Top = 0;
                }
                else
                {
                    picVideo.Top = (curHeight - picVideo.Height) / 2;
                    picVideo.Left = 0;
                }
            }
            else
            {
                picVideo.Dock = DockStyle.Fill;
            }

        }

        /// <summary>
        /// Fits the frame inside the area above the toolbar keeping its aspect; integer division
        /// truncates. With a 503x304 area and a 720x1280 frame, 0.699 &gt; 0.2375, so width =
        /// 304*720/1280 = 171 and the size is 171x304.
        /// </summary>
        private Size GetSize(int sourceWidth, int sourceHeight)
        {
            Size size = this.Size;
            size.Height -= pnlBottom.Height;

            // Ratios of area to frame; the smaller one limits the fit.
            double widthAcpect = (double)(this.Width) / (double)sourceWidth;
            double heightAcpect = (double)(this.Height - pnlBottom.Height) / (double)sourceHeight;
            /// 虽然取最大的宽高比可以保证不会超出区域值  但会导致过小
            if (widthAcpect > heightAcpect)
            {
                // Height is the limit, so the full height is kept and the width scaled to match.
                size.Width = (this.Height - pnlBottom.Height) * sourceWidth / sourceHeight;
            }
            else
            {
                size.Height = (this.Width) * sourceHeight / sourceWidth;
            }
            return size;
        }

        /// <summary>
        /// Wired to the share button. Opens a device picker and asks the server to share this
        /// control's device video with each chosen device.
        /// </summary>
        private void picFullScreen_Click(object sender, EventArgs e)
        {
            frmSelectDevice oFrmSelectDevice = new frmSelectDevice(Client.CommUI.TreeEx.TreeType.ShareDevice);
            oFrmSelectDevice.ShowDialog();
            // Nothing is sent when the dialog is cancelled or no device is picked.
            if (oFrmSelectDevice.isOk)
            {
                if (oFrmSelectDevice.NodeModeExList != null && oFrmSelectDevice.NodeModeExList.Count > 0)
                {
                    shareVideo oscreenModel = new shareVideo();
                    // Sent only when a current node is known, though the source id comes from this
                    // control's NodeModeEx.
                    if (Utils.oCureNodeModeEx != null && Utils.oCureNodeModeEx.oDvsModel != null)
                    {
                        oscreenModel.srcdevId = NodeModeEx.oDvsModel.szIDNO;
                        oscreenModel.destDevList = oFrmSelectDevice.NodeModeExList.Select(m => m.oDvsModel.szIDNO).ToList();
                        Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server("", "shareVideo", oscreenModel);

                    }
                }
            }
        }

        /// <summary>
        /// Public so Load and picTalking_Click can call it with null arguments. Calls toggle remote
        /// audio through room messages; monitoring types start or stop local playback from the icon
        /// state.
        /// </summary>
        public void picSoud_Click(object sender, EventArgs e)
        {
            MediaKind oMediaKind;
            switch (TalkGroupType)
            {
                case TalkGroupType.Video:
                case TalkGroupType.Audio:
                    oMediaKind = new MediaKind();
                    oMediaKind.kind = "audio";
                    // Held audio is resumed; otherwise it is paused. The icon and flag change
                    // right after the message is sent, without waiting for a reply.
                    if (isConsumerAudio)
                    {
                        isConsumerAudio = !isConsumerAudio;
                        Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(this.GroupName, "resumeMediaConsumer", oMediaKind);
                        picSoud.ImageLocation = strOpenSoudPath;

                    }
                    else
                    {
                        isConsumerAudio = !isConsumerAudio;

                        Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(this.GroupName, "pauseMediaConsumer", oMediaKind);
                        picSoud.ImageLocation = strCloseSoudPath;
                    }
                    break;
                default:
                    // Monitoring types need a device channel; without one a message is shown and
                    // nothing changes.
                    if (this.NodeModeEx == null ||
                    NodeModeEx.oDeviceInfoModel == null)
                    {
                        MessageBox.Show(LanguageParse.GetContentByKey("96051"));
                        return;
                    }
                    // Closed icon means sound is off, so the click turns it on; any other value,
                    // null included, turns it off.
                    if (picSoud.ImageLocation == strCloseSoudPath)
                    {
                        StartSound(true);
                    }
                    else
                    {
                        StopSound();
                    }
                    break;
            }
        }

        /// <summary>
        /// isPlay true turns sound on; false keeps the state the speaker icon shows (open stays on,
        /// closed stays off). Requires NodeModeEx.oDeviceInfoModel, which is read without a check.
        /// </summary>
        private void StartSound(bool isPlay)
        {
            if (this.NodeModeEx != null)
            {
                if (!isPlay)
                {
                    if (picSoud.ImageLocation == strOpenSoudPath)
                    {
                        isPlay = true;
                    }
                }
                // The flag on the channel record follows isPlay as resolved above.
                NodeModeEx.oDeviceInfoModel.isPlayAudio = isPlay;
                var model = AudioConsumerDataPool.GetModelbyId(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum);
                // An existing audio consumer is paused or resumed; without one listen-in is
                // started and its player id kept.
                if (model != null)
                {
                    INetClient.PauseCustomerByDevId(model.DeviceId, model.ChannelNum, "",
                        false, isPlay, NodeModeEx.oDeviceInfoModel.ServerCode);
                }
                else
                {
                    AudioPlayerId = INetClient.StartListenIn(NodeModeEx.oDeviceInfoModel);

                }

                // PCM players are keyed by server code when the channel has one, otherwise by the
                // device id.
                var deviceId = NodeModeEx.oDvsModel.szIDNO;
                if (!FunctionEx.IsNullOrEmpty(NodeModeEx.oDeviceInfoModel.ServerCode))
                {
                    deviceId = NodeModeEx.oDeviceInfoModel.ServerCode;
                }
                // The local player is paused when sound is off, so audio can keep arriving for a
                // recording without being heard.
                PcmPlayerList.SetPcmPlayerPause(deviceId, NodeModeEx.oDeviceInfoModel.ChannelNum,
                !isPlay);

                if (isPlay)
                {
                    picSoud.ImageLocation = strOpenSoudPath;
                }
                else
                {
                    picSoud.ImageLocation = strCloseSoudPath;
                }
            }
        }

        /// <summary>
        /// Turns sound off for every view of this device channel: clears audio flags on its
        /// players, pauses its PCM players, queues a pause event per PCM player so other controls
        /// flip their icons, and pauses the server-side consumer unless a recording still needs it.
        /// </summary>
        private void StopSound()
        {
            if (this.NodeModeEx != null && NodeModeEx.oDeviceInfoModel != null)
            {
                // Players are looked up by device id first and by server code only when none are
                // found and a server code is set.
                var oPlayerModelList = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.GetPlayerByChannelId(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum);

                // Same fallback as below for PCM players.
                if (!FunctionEx.IsNullOrEmpty(NodeModeEx.oDeviceInfoModel.ServerCode))
                {
                    if (oPlayerModelList == null || oPlayerModelList.Count() == 0)
                    {
                        oPlayerModelList = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.GetPlayerByChannelId(NodeModeEx.oDeviceInfoModel.ServerCode,
                            NodeModeEx.oDeviceInfoModel.ChannelNum);
                    }
                }

                if (oPlayerModelList != null)
                {
                    foreach (var player in oPlayerModelList)
                    {
                        if (player != null)
                        {
                            player.oDeviceInfoModel.isPlayAudio = false;
                        }
                        if (player.OtherWinPlayerList != null)
                        {
                            foreach (var oPlayer in player.OtherWinPlayerList)
                            {
                                oPlayer.oDeviceInfoModel.isPlayAudio = false;
                            }
                        }
                    }
                }


                // PCM players for the channel, with the same server-code fallback.
                var palyeList = Client.Devices.MCS8.LocalMedia.PcmPlayerList.GetListbyId(NodeModeEx.oDvsModel.szIDNO
                    , NodeModeEx.oDeviceInfoModel.ChannelNum);

                if (!FunctionEx.IsNullOrEmpty(NodeModeEx.oDeviceInfoModel.ServerCode))
                {
                    if (palyeList == null || palyeList.Count() == 0)
                    {
                        palyeList = Client.Devices.MCS8.LocalMedia.PcmPlayerList.GetListbyId(NodeModeEx.oDeviceInfoModel.ServerCode
                     , NodeModeEx.oDeviceInfoModel.ChannelNum);
                    }
                }

                // The loop enumerates the lookup result directly.
                foreach (var model in palyeList)
                {
                    model.isPause = true;
                    RequestMedia oMediaSubKeyframeModel = new RequestMedia();
                    oMediaSubKeyframeModel.devId = NodeModeEx.oDvsModel.szIDNO;
                    oMediaSubKeyframeModel.channelId = NodeModeEx.oDeviceInfoModel.ChannelNum;
                    oMediaSubKeyframeModel.kind = "audio";
                    oMediaSubKeyframeModel.streamType = 0;
                    // The queued event reaches OnEventCBCallBack of every control, whose pause
                    // branch switches any open speaker icon for this device and channel to closed.
                    EventCallBackModelDataPool.Enqueue(new EventCallBackModel()
                    {
                        bEventCallBackModelType = EventCallBackModelType.VideoMediaPausemediaConsumer,
                        ErrorInfo = ErrorInfo.RESULT_OK,
                        ModelEx = oMediaSubKeyframeModel
                    });
                }
                // While any recording runs on this channel the server-side audio is kept flowing
                // for it.
                if (!PlayerDataPool.ExistRecording(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum))
                {
                    INetClient.PauseCustomerByDevId(NodeModeEx.oDvsModel.szIDNO, NodeModeEx.oDeviceInfoModel.ChannelNum, "",
                           true, false, NodeModeEx.oDeviceInfoModel.ServerCode);
                }
                picSoud.ImageLocation = strCloseSoudPath;
            }
        }

        /// <summary>
        /// Calls toggle the local microphone in the room; monitoring types open or close the
        /// intercom.
        /// </summary>
        private void picTalking_Click(object sender, EventArgs e)
        {
            switch (TalkGroupType)
            {
                case TalkGroupType.Video:
                case TalkGroupType.Audio:
                    // Stopping the microphone resumes held remote audio; starting it holds remote
                    // audio, so both sides are not heard together. picSoud_Click does the switch
                    // and moves isConsumerAudio.
                    if (isProductAudio)
                    {
                        isProductAudio = !isProductAudio;
                        Client.Devices.Interface.DataAccess.INetClient.StopProductAudio(GroupName);
                        picTalking.ImageLocation = strCloseTalkPath;

                        // Remote audio was held while talking; picSoud_Click resumes it.
                        if (isConsumerAudio)
                        {
                            picSoud_Click(null, null);
                        }
                    }
                    else
                    {
                        isProductAudio = !isProductAudio;
                        Client.Devices.Interface.DataAccess.INetClient.StartProductAudio(GroupName);
                        picTalking.ImageLocation = strOpenTalkPath;

                        // picSoud_Click holds remote audio while the microphone is on.
                        if (!isConsumerAudio)
                        {
                            picSoud_Click(null, null);
                        }
                    }
                    break;
                default:
                    //开启对讲，新增请求
                    if (bTalkStatus == TalkStatus.none)
                    {
                        // For PC devices, local sound is stopped while talking and turned back on
                        // when the intercom closes.
                        startTalkingByVideoMonitoring(true);
                        // Only PC devices change sound here; others keep it as it is.
                        if (NodeModeEx.oDvsModel.nDevType == Comm.VideoEnum.DeviceType.PC)
                        {
                            StopSound();
                        }
                    }
                    else
                    {
                        startTalkingByVideoMonitoring(false);
                        if (NodeModeEx.oDvsModel.nDevType == DeviceType.PC)
                        {
                            StartSound(true);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens (true) or closes (false) the intercom for this device. Opening runs on a task:
        /// asks the server whether talking is allowed, creates a temporary audio room and waits;
        /// the room's events then drive bTalkStatus. Closing frees the sub-talk and leaves the room
        /// at once.
        /// </summary>
        private void startTalkingByVideoMonitoring(bool isTalk)
        {

            // The device must appear in the current-login tree; otherwise a notice is shown and
            // nothing else happens.
            NodeModeEx oCureNode = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.CurrentLogin, NodeModeEx.oDvsModel.szIDNO);
            if (oCureNode == null)
            {
                LogManager.WriteTraceLog("startTalkingByVideoMonitoring devid=" + NodeModeEx.oDvsModel.szIDNO + " can not found");
                var window = new NotifyWindow(LanguageParse.GetContentByKey("10528"));
                window.SetDimensions(220, 120);
                window.Notify(this);
                return;
            }
            // The device's group supplies the intercom room; with no group or an empty roomId the
            // call returns silently.
            GroupModel oGroupModel = TreeNodeDataPool.GetGroupModel(oCureNode.oDvsModel.nGroup);
            if (oGroupModel != null)
            {
                if (oGroupModel.roomId == "")
                {
                    return;
                }
                if (isTalk)
                {
                    // The blocking server requests below run on this task; UI changes are posted
                    // to the UI thread.
                    new Task(() =>
                    {
                        {
                            Comm.UISync.Execute(() =>
                            {
                                this.loadingView.Visible = true;
                                this.picTalking.Visible = false;
                                this.loadingView.Start();
                            });


                            // The group's room is the default; a successful reply may replace it.
                            var groupName = oGroupModel.roomId;

                            CanSubTalkModel model = new CanSubTalkModel();
                            model.roomId = groupName;
                            model.devId = NodeModeEx.oDvsModel.szIDNO;
                            model.channelId = NodeModeEx.oDeviceInfoModel == null ? "" : NodeModeEx.oDeviceInfoModel.ChannelNum;
                            model.serverId = NodeModeEx.oDvsModel.ServerCode;
                            model.srcDevId = Utils.oCureLoginModel == null ? "" : Utils.oCureLoginModel.DevId;
                            if (Utils.oCureLoginModel != null)
                            {
                                model.srcDevId = Utils.oCureLoginModel.DevId;
                            }
                            // Asked in the admin group; the reply decides whether the intercom may
                            // open.
                            string result = INetClient.GetMsgFromServer(LocalConfig.RunConfig.AdminGroupName, "canSubTalk", model);
                            bool isOk = false;

                            // Shown when the server gives no reply.
                            string showMsg = LanguageParse.GetContentByKey("39931");
                            if (result!=null)
                            {
                                var resultModel = JsonHelper.JsonToObject<ResponseModel<ErrorCodeModel>>(result);
                                if (resultModel != null && resultModel.data != null && resultModel.data.errorCode == 200)
                                {
                                    isOk = true;
                                    // A non-empty room id in the reply replaces the group's room
                                    // for both the media room and the later setSubTalk request.
                                    if (resultModel.data.roomId != null && resultModel.data.roomId != "")
                                    {
                                        groupName = resultModel.data.roomId;
                                        model.roomId = groupName;
                                    }

                                }
                                else
                                {
                                   startTalkingByVideoMonitoring(false);
                                    if (resultModel != null && resultModel.data != null)
                                    {
                                        // 403 picks one message key; 404 and every other code pick
                                        // the same other key.
                                        if (resultModel.data.errorCode == 403)
                                        {
                                            showMsg = LanguageParse.GetContentByKey("96075");
                                        }
                                        else if (resultModel.data.errorCode == 404)
                                        {
                                            showMsg = LanguageParse.GetContentByKey("16145");
                                        }
                                        else
                                        {
                                            showMsg= LanguageParse.GetContentByKey("16145");
                                        }
                                    }

                                }

                            }
                            // On success a static temporary audio room is created with audio
                            // producing unpaused and video paused, and the state becomes opening;
                            // failure restores the button and shows showMsg.
                            if (isOk)
                            {
                                TalkMediaGroup oTalkMediaGroup = new TalkMediaGroup();
                                oTalkMediaGroup.GroupName = groupName;
                                // The model is attached so the client can use it when setting up
                                // sub-talk for this room.
                                oTalkMediaGroup.bUserType = UserType.InspectionUser;
                                oTalkMediaGroup.isAudioProduct = true;
                                oTalkMediaGroup.isAudioProductPause = false;
                                oTalkMediaGroup.isAuto2Product = true;
                                oTalkMediaGroup.isCreator = 0;
                                oTalkMediaGroup.isVideoProduct = true;
                                oTalkMediaGroup.isVideoProductPause = true;
                                oTalkMediaGroup.TalkGroupType = TalkGroupType.TemporaryAudio;
                                oTalkMediaGroup.TemGroupType = TemGroupType.Static;
                                oTalkMediaGroup.isCreatrConsumer = false;
                                oTalkMediaGroup.oSubTalkModel = model;
                                MediaAudioInfo oMediaAudioInfo = Utils.GetMediaAudioInfo(true, LocalConfig.RunConfig.AudioChannel,
                                  LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioEncode);
                                MediaVideoInfo oMediaVideoInfo = Utils.GetMediaVideoInfo(true, "H264");

                                // The returned id is cast to int and later matched against
                                // llUserData in the callbacks.
                                talkMediaId = (int)Client.Devices.Interface.DataAccess.INetClient.CreateMediaRoomData(oTalkMediaGroup, TalkGroupType.TemporaryAudio,
                                    oMediaAudioInfo, oMediaVideoInfo);
                                // JoinSubTalkResult moves opening to opened; JoinSubTalkProgress
                                // or a failing SubTalkStatus moves it back to none.
                                bTalkStatus = TalkStatus.opening;
                                DefaultGroupName = groupName;
                            
                                if (File.Exists(strOpenTalkPath))
                                {
                                    UISync.Execute(() =>
                                    {
                                        this.picTalking.ImageLocation = strOpenTalkPath;
                                    });
                                }
                            }
                            else
                            {
                                UISync.Execute(() =>
                                {
                                    this.startTalkingByVideoMonitoring(false);
                                    var window = new NotifyWindow(showMsg);
                                    window.SetDimensions(220, 120);
                                    window.Notify(this);
                                });


                                return;
                            }

                            // Gateways get 10 s to reach opened. If the state is still opening
                            // then, the intercom is closed: a gateway with no JoinSubTalkResult in
                            // time loses its intercom.
                            if (oCureNode.oDvsModel.nDevType == DeviceType.Gateway)
                            {
                                // Blocks the task only, not the UI thread.
                                System.Threading.Thread.Sleep(10000);
                                Comm.UISync.Execute(() =>
                                {
                                    this.loadingView.Stop();
                                    this.loadingView.Visible = false;
                                    this.picTalking.Visible = true;
                                    if (bTalkStatus == TalkStatus.opening)
                                    {
                                        startTalkingByVideoMonitoring(false);

                                    }
                                });
                            }
                            else
                            {
                                //等待1秒再确定语音是否开启
                                System.Threading.Thread.Sleep(1000);

                                // Other device types wait 1 s and then only restore the talk
                                // button; their state stays as the callbacks set it.
                                Comm.UISync.Execute(() =>
                                {
                                    this.loadingView.Stop();
                                    this.loadingView.Visible = false;
                                    this.picTalking.Visible = true;
                                });

                            }

                        }
                    }
                        ).Start();
                }
                else
                {

                    // Uses DefaultGroupName while it still holds the room; DefaultGroupName itself
                    // is kept until UcClose.
                    CanSubTalkModel model = new CanSubTalkModel();
                    model.roomId = DefaultGroupName;
                    model.devId = NodeModeEx.oDvsModel.szIDNO;
                    model.channelId = NodeModeEx.oDeviceInfoModel == null ? "" : NodeModeEx.oDeviceInfoModel.ChannelNum;
                    model.serverId = NodeModeEx.oDvsModel.ServerCode;
                    model.srcDevId = Utils.oCureLoginModel == null ? "" : Utils.oCureLoginModel.DevId;

                    //退出组织
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(DefaultGroupName, "freeSubTalk", model);
                    // Reset before leaving, so late callbacks carrying the old media id no longer
                    // match.
                    talkMediaId = -1;
                    // Leaving the room ends the audio; the state goes back to none and the talk
                    // icon to closed.
                    Devices.Interface.DataAccess.INetClient.LeaveRoom(DefaultGroupName);
                    bTalkStatus = TalkStatus.none;
                    Comm.UISync.Execute(() =>
                    {
                        if (File.Exists(strCloseTalkPath))
                        {
                            picTalking.ImageLocation = strCloseTalkPath;
                        }
                        loadingView.Stop();
                        this.loadingView.Visible = false;
                        this.picTalking.Visible = true;

                    });

                }
            }
        }

        /// <summary>
        /// Same placement as the size menu: the icon's panel position moved down by the video
        /// height. The designer also sets this menu as the icon's right-click menu.
        /// </summary>
        private void picFluent_Click(object sender, EventArgs e)
        {
            var point = this.PointToScreen(picFluent.Location);
            point.Y += picVideo.Height;
            cxFlatContextMenuStripRealTime.Show(point);
        }

        private void tsmitemRealTime_Click(object sender, EventArgs e)
        {
            SetControlProject(0);
        }

        private void tsmitemFlaut_Click(object sender, EventArgs e)
        {
            SetControlProject(1);
        }

        /// <summary>
        /// 0 selects real time, 1 fluent; applied to the realtime player for this stream. Without
        /// such a player neither the player nor the menu changes, and the run config is not
        /// updated.
        /// </summary>
        private void SetControlProject(int realTime)
        {
            if (this.NodeModeEx != null && NodeModeEx.oDeviceInfoModel != null)
            {
                var model = Client.Devices.MCS8.StreamPalyer.PlayerDataPool.GetPlayer(Player.StreamType.Realtime, NodeModeEx.oDeviceInfoModel.DeviceId,
                        NodeModeEx.oDeviceInfoModel.ChannelNum, NodeModeEx.oDeviceInfoModel.nStreamType);
                if (model != null)
                {
                    // The UI follows only after the player accepted the setting.
                    model.SetControlProject(realTime);
                    setUiRealTime(realTime);
                }
            }
        }

        /// <summary>
        /// 0 checks the real-time item, anything else the fluent item; the checked item turns
        /// yellow and the picture shows the matching icon if its file exists.
        /// </summary>
        private void setUiRealTime(int realTime)
        {
            if (realTime == 0)
            {
                tsmitemRealTime.Checked = true;
                tsmitemRealTime.ForeColor = Color.Yellow;
                tsmitemFluent.Checked = false;
                tsmitemFluent.ForeColor = Color.White;
                if (File.Exists(strRealtimePath))
                {
                    picFluent.ImageLocation = strRealtimePath;
                }
            }
            else
            {
                tsmitemFluent.Checked = true;
                tsmitemFluent.ForeColor = Color.Yellow;
                tsmitemRealTime.Checked = false;
                tsmitemRealTime.ForeColor = Color.White;
                if (File.Exists(strFluentPath))
                {
                    picFluent.ImageLocation = strFluentPath;
                }
            }
        }

        /// <summary>
        /// Opens the video settings form non-modally and on top; each click creates a new form.
        /// </summary>
        private void picSetVideo_Click(object sender, EventArgs e)
        {
            var from = new frmVideoSet();
            from.TopMost = true;
            from.Show();
        }

        /// <summary>
        /// Flips the global noise-suppression flag shared by all views; only this control's icon
        /// changes.
        /// </summary>
        private void picAudioNs_Click(object sender, EventArgs e)
        {
            RunConfig.isAudioProcPlayRN = !RunConfig.isAudioProcPlayRN;
            if (RunConfig.isAudioProcPlayRN)
            {
                picAudioNs.ImageLocation = strAudioNs;
            }
            else
            {
                picAudioNs.ImageLocation = strAudioNoNs;
            }
        }

        /// <summary>
        /// Intercom state held in bTalkStatus: none until a talk click, opening once the temporary
        /// room is created, opened after setSubTalk succeeds; picTalking_Click starts from none and
        /// stops from either other state.
        /// </summary>
        public enum TalkStatus
        {
            none = 0,
            opening = 1,
            opened = 2,
        }
    }
}
