/*
 * Shows one remote meeting participant as a fixed-size tile: a title with the peer's name and id,
 * a video panel the network client draws into, a sound-level bar, and icon buttons that send
 * pause, resume and kick-out requests to the server. Setting oPeerModel fills the title.
 * AddConsumerModel then takes that peer's media consumers, putting audio in PcmPlayerList by ssrc
 * and keeping a single video consumer in ConsumerModelList. That ssrc, as an IntPtr, is also what
 * incoming decoded frames are matched against. Load subscribes to frames and lays out the tile;
 * UcClose undoes that and must run before the tile is discarded.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using Client.Devices.MCS8.LocalMedia;
using Client.Devices.MCS8.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;

namespace Client.Video.Meeting.VideoMeeting
{
    public partial class UC_Peer : UserControl
    {
        /// <summary>
        /// Signature of OnKickOutDev; the tile passes itself so the owner knows which tile to
        /// remove.
        /// </summary>
        public delegate void KickOutDevDelegate(UC_Peer ucPeer);

        /// <summary>
        /// Raised only after the user confirms the close prompt and the kickOutDev message has been
        /// sent.
        /// </summary>
        public event KickOutDevDelegate OnKickOutDev;

        /// <summary>
        /// Copied from Client.Comm.Utils.MediaHandle when the tile loads; it stays zero until then.
        /// </summary>
        public IntPtr MediaHandle = IntPtr.Zero;

        /// <summary>
        /// Audio output device; UcClose stops and disposes it when set, then nulls it.
        /// </summary>
        private NAudio.Wave.WaveOut _waveOut;

        /// <summary>
        /// Receives decoded PCM samples in the frame callback; UcClose empties it.
        /// </summary>
        private NAudio.Wave.BufferedWaveProvider _playBuffer;

        /// <summary>
        /// Backing field for oPeerModel; reading it directly skips the title update that the setter
        /// performs.
        /// </summary>
        private PeerModel _oPeerModel;
        //布局序号
        public int OrderIndex = 0;

        /// <summary>
        /// 是否已经初始播放
        /// </summary>
        private bool isInitWave = false;

        /// <summary>
        /// Consumers of this peer keyed by their first encoding's ssrc wrapped in an IntPtr.
        /// AddConsumerModel only ever adds video consumers here, and at most one at a time.
        /// </summary>
        private Dictionary<IntPtr, ConsumerModel> ConsumerModelList = new Dictionary<IntPtr, ConsumerModel>();
        /// <summary>
        /// 房间名称
        /// </summary>
        public string GroupName = "";

        /// <summary>
        /// Assigning a peer also updates the title through UpdateNewPeer. The value must not be
        /// null, because the title reads its name and id.
        /// </summary>
        public Devices.MCS8.Model.PeerModel oPeerModel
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
        /// 创建者
        /// </summary>
        public bool isCreator = true;
        /// <summary>
        /// Starts false, so the first click on picCloseVideo sends a resume rather than a pause.
        /// </summary>
        public bool isSendVideo = false;



        /// <summary>
        /// Player handle returned by StartVideo; IntPtr.Zero means no player has been started yet.
        /// </summary>
        public IntPtr PlayerId = IntPtr.Zero;

        public UC_Peer()
        {
            InitializeComponent();
            InitLanguage();
        }


     

        /// <summary>
        /// 设置语言
        /// </summary>
        public void InitLanguage()
        {
        }
        /// <summary>
        /// Subscribes to frames only when a network client exists, so a tile loaded before the
        /// client is created never receives audio.
        /// </summary>
        private void UC_Peer_Load(object sender, EventArgs e)
        {
            if (Devices.Interface.DataAccess.INetClient != null)
            {
                Client.Devices.Interface.DataAccess.INetClient.OnFUNRealVideoFrameBack += INetClient_OnFUNRealVideoFrameBack;
            }
            // Taken at load time, so a later change to the shared handle is not seen by this tile.
            MediaHandle = Client.Comm.Utils.MediaHandle;
            this.Resize += UC_Peer_Resize;
            ResizeUi();
            if (File.Exists(strOpenSoudPath))
            {
                picSoud.ImageLocation = strOpenSoudPath;
            }
            if (File.Exists(strOpenTalkPath))
            {
                picTalking.ImageLocation = strOpenTalkPath;
            }
            picClose.Size = new Size(20, 20);
            picClose.ImageLocation = strClosePath;
            picSoud.ImageLocation = strOpenSoudPath;
            picTalking.ImageLocation = strOpenTalkPath;
            picCloseVideo.ImageLocation = strCloseVideoPath;
            picViewVideo.ImageLocation = strPauseVideoPath;
            // Only the creator sees the talk and camera controls; other users keep them hidden.
            picTalking.Visible = isCreator;
            picCloseVideo.Visible = isCreator;
        }
        private void UC_Peer_Resize(object sender, EventArgs e)
        {
            ResizeUi();
        }
        /// <summary>
        /// Lays out the tile from a fixed 352x288 size rather than the parent's size. For example,
        /// with a 16-pixel label: video panel 344x238 at (4,30), label and bottom icons at top 268,
        /// camera icon at left 321, talk icon at left 299.
        /// </summary>
        private void ResizeUi()
        {
            this.progressDb.Size = new Size(80, 10);
            // Forcing the size here means a resize from outside is undone on every Resize event.
            this.Size = new Size(352, 288);
            this.btnPause.Size = new Size(48, 18);
            this.btnRePause.Size = new Size(48, 18);
            this.btnKeyFrame.Size = new Size(60, 18);
            this.progressDb.Size = new Size(82, 10);

            this.lblTitle.Size = new Size(50, 16);
            // Margin in pixels kept on the left and right of the video panel and below it.
            int per = 4;
            pnlVideo.Left = per;
            pnlVideo.Top = 30;
            pnlVideo.Width = this.Width - per * 2;
            // Height is what remains after the top bar, the bottom margin and the title row.
            pnlVideo.Height = this.Height - pnlVideo.Top - per - lblTitle.Height;

            this.lblTitle.Top = pnlVideo.Height + pnlVideo.Top;

            this.picSoud.Top = 0;
            this.picSoud.Size = new Size(30, 30);

            this.picViewVideo.Top = 2;//显示隐藏视频
            this.picViewVideo.Size = new Size(25, 25);
            this.picTalking.Top = pnlVideo.Height + pnlVideo.Top;
            this.picTalking.Size = new Size(20, 20);

            this.picCloseVideo.Top = pnlVideo.Height + pnlVideo.Top;
            this.picCloseVideo.Size = new Size(20, 20);

            // Places the talk icon to the left of the camera icon, with 5 pixels between them and
            // the panel's right edge.
            this.picTalking.Left = pnlVideo.Width - picTalking.Width - picCloseVideo.Width - 5;
            this.picCloseVideo.Left = pnlVideo.Width - this.picCloseVideo.Width - 3;
        }
        /// <summary>
        /// 添加客户端
        /// </summary>
        /// <param name="oConsumerModel"></param>
        public void AddConsumerModel(ConsumerModel oConsumerModel)
        {
            // Ignores consumers that belong to another peer, and any consumer that arrives before
            // oPeerModel is set.
            if (oConsumerModel != null && oPeerModel != null && oConsumerModel.peerId == oPeerModel.id)
            {
                // Without at least one encoding there is no ssrc to key the stream by, so the
                // consumer is dropped.
                if (oConsumerModel.RtpParameters != null && oConsumerModel.RtpParameters.encodings.Count > 0)
                {
                    // Only the first encoding and the first codec are used; First throws if codecs
                    // is empty.
                    var oEncoding = oConsumerModel.RtpParameters.encodings.First();
                    var ssrc = oEncoding.ssrc;
                    var oCodecModel = oConsumerModel.RtpParameters.codecs.First();
                    string sessionId = "";
                    string channelId = "";
                    string streamType = "";
                    if (oConsumerModel.appData != null)
                    {
                        sessionId = oConsumerModel.appData.sessionId;
                        channelId = oConsumerModel.appData.channelId;
                        streamType = oConsumerModel.appData.streamType.ToString();
                    }
                    if (oConsumerModel.kind == "audio")
                    {

                        // Audio players are shared by ssrc across tiles, so a consumer whose ssrc
                        // already has a player creates nothing new.
                        PcmPlayer oPcmPlayer = PcmPlayerList.GetModelbyId(ssrc);
                        if (oPcmPlayer == null)
                        {
                            // PCM output at the codec's clock rate and channel count, with 16-bit
                            // samples.
                            oPcmPlayer = new PcmPlayer(oCodecModel.clockRate, 16, oCodecModel.channels);
                            oPcmPlayer.RevStreemId = oEncoding.ssrc;
                            oPcmPlayer.devId = oConsumerModel.peerId;
                            oPcmPlayer.RoomId = oConsumerModel.roomId;
                            oPcmPlayer.consumerId = oConsumerModel.id;
                            // A new player starts paused when this tile's sound is switched off.
                            oPcmPlayer.isPause = !isOpenSound;
                            oPcmPlayer.channelId = channelId;
                            oPcmPlayer.sessionId = sessionId;
                            PcmPlayerList.Add(oPcmPlayer.RevStreemId, oPcmPlayer);
                        }
                    }
                    if (oConsumerModel.kind == "video")
                    {
                        // Drops every earlier video consumer so the tile shows one stream. This
                        // also keeps the Add below from throwing when the same ssrc arrives again.
                        foreach (var item in ConsumerModelList.Where(m => m.Value.kind == "video").ToList())
                        {
                            if (item.Value.RtpParameters != null && item.Value.RtpParameters.encodings.Count > 0)
                            {
                                ConsumerModelList.Remove(new IntPtr(item.Value.RtpParameters.encodings[0].ssrc));
                            }
                        }
                        // The ssrc key is what the frame callback's pUsr is compared with.
                        ConsumerModelList.Add(new IntPtr((long)ssrc), oConsumerModel);

                        if (Client.Devices.Interface.DataAccess.INetClient != null)
                        {
                            DeviceInfoModel oDeviceInfoModel = new DeviceInfoModel();
                            oDeviceInfoModel.ModelEx = oConsumerModel;
                            oDeviceInfoModel.Status = 1;
                            oDeviceInfoModel.AvName = oPeerModel.displayName;
                            oDeviceInfoModel.DeviceId = oConsumerModel.peerId;
                            oDeviceInfoModel.CameraId = oConsumerModel.DeviceId;
                            oDeviceInfoModel.WinHandle = pnlVideo.Handle;
                            // Tiles request the secondary (lower) stream and draw straight into
                            // pnlVideo's window handle.
                            oDeviceInfoModel.nStreamType = StreamType.SECONDARY_STREAM;
                            oDeviceInfoModel.TalkGroupName = GroupName;
                            if (oConsumerModel.appData != null)
                            {
                                oDeviceInfoModel.ChannelNum = oConsumerModel.appData.channelId;
                            }
                            // Stops the previous player before replacing PlayerId, so only one
                            // player renders into the panel.
                            if (PlayerId != IntPtr.Zero)
                            {
                                Client.Devices.Interface.DataAccess.INetClient.StopVideo(PlayerId);
                            }
                            PlayerId = Client.Devices.Interface.DataAccess.INetClient.StartVideo(oDeviceInfoModel);

                            // Resumes the new video consumer on the server.
                            Pause(0, "video");
                            // Asks for a key frame so the new player has a full picture to start
                            // decoding from.
                            GetKeyFrame();
                        }

                    }

                }
            }
        }
        /// <summary>
        /// 初始摄像头播放
        /// </summary>
        public IntPtr OpenVideo(NodeModeEx oNodeModeEx)
        {
            // Overwrites PlayerId without stopping any player started earlier.
            PlayerId = Client.Devices.Interface.DataAccess.INetClient.StartVideo(oNodeModeEx.oDeviceInfoModel);
            return PlayerId;
        }
        /// <summary>
        /// 视频数据，音频解码后
        /// </summary>
        /// <param name="pFrameBuf"></param>
        /// <param name="nFrameLen"></param>
        /// <param name="VideoFrameType"></param>
        /// <param name="bDataEndcodeType"></param>
        /// <param name="llFrameStamp"></param>
        /// <param name="pUsr"></param>
        private void INetClient_OnFUNRealVideoFrameBack(IntPtr pFrameBuf, int nFrameLen, DataFrameType VideoFrameType, DataEndcodeType bDataEndcodeType, long llFrameStamp, IntPtr pUsr)
        {
            try
            {
                // Handles only decoded PCM for a stream this tile owns, and only once isInitWave
                // is true. Exceptions are swallowed so a bad frame cannot break the caller's
                // delivery loop.
                if (bDataEndcodeType == DataEndcodeType.AUDIO_PCM && isInitWave && ConsumerModelList.ContainsKey(pUsr))
                {
                    byte[] buffer = new byte[nFrameLen];
                    Marshal.Copy(pFrameBuf, buffer, 0, nFrameLen);
                    _playBuffer.AddSamples(buffer, 0, buffer.Length);
                    // Samples the level on frames 0 to 5, then on every 500th frame (500, 1000,
                    // …), to limit UI updates.
                    if (AudioIndex < 6 || AudioIndex % 500 == 0)
                    {
                        if (bDataEndcodeType == DataEndcodeType.AUDIO_PCM && nFrameLen > 0)
                        {
                            // The measured level is clamped to 0 when below 40 and to 100 at 100
                            // or more, but only for the comparison.
                            var db = Client.Comm.Utils.GetPcmDB(buffer);
                            int db2 = db;
                            if (db < 40) db2 = 0;
                            if (db >= 100) db2 = 100;
                            // Repaints only when the clamped level moves more than 10 from the
                            // shown value. With 0 shown, a level of 45 updates the bar; a level of
                            // 35 clamps to 0 and does not. The unclamped value is what gets passed
                            // on.
                            if (Math.Abs(progressDbValue - db2) > 10)
                                DoUpdateUIDb(db);
                        }
                    }
                    AudioIndex++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Counts PCM frames handled; it drives the sampling test above and is never reset.
        /// </summary>
        int AudioIndex = 0;
        delegate void UpdateNewPeerModelDelegate(PeerModel oPeerModel);
        /// <summary>
        /// 委托更新PeerModel
        /// </summary>
        /// <param name="oPeerModel"></param>
        private void UpdateNewPeer(PeerModel oPeerModel)
        {
            // The setter may run off the UI thread, so the call is marshalled with a blocking
            // Invoke before the label is touched.
            if (this.InvokeRequired)
            {
                UpdateNewPeerModelDelegate d = new UpdateNewPeerModelDelegate(UpdateNewPeer);
                this.Invoke(d, new object[] { oPeerModel });
            }
            else
            {
                // Title format is the display name followed by the id in 【】 brackets.
                this.lblTitle.Text = oPeerModel.displayName + "【" + oPeerModel.id + "】";
            }
        }
        /// <summary>
        /// Last level written to the bar; it is only written on the UI thread.
        /// </summary>
        int progressDbValue = 0;
        //更新音频条
        delegate void UpdateUIDbDelegate(int db);
        /// <summary>
        /// Called from the frame callback thread, so it re-enters itself on the UI thread through
        /// Invoke.
        /// </summary>
        private void DoUpdateUIDb(int db)
        {
            if (this.InvokeRequired)
            {
                UpdateUIDbDelegate d = new UpdateUIDbDelegate(DoUpdateUIDb);
                this.Invoke(d, new object[] { db });
            }
            else
            {
                progressDb.Value = db;
                progressDbValue = db;
            }
        }
        /// <summary>
        /// 关闭用户界面时触发，
        /// </summary>
        public void UcClose()
        {
            // Unsubscribes first so no more frames reach the buffer while it is being cleared.
            Client.Devices.Interface.DataAccess.INetClient.OnFUNRealVideoFrameBack -= INetClient_OnFUNRealVideoFrameBack;
            // The pauses must run before ConsumerModelList is cleared, because Pause sends a
            // request for each consumer in it.
            this.Pause(1, "video");
            this.Pause(1, "audio");
            Client.Devices.Interface.DataAccess.INetClient.StopVideo(PlayerId);
            if (_playBuffer != null)
            {
                _playBuffer.ClearBuffer();
            }
            // After clearing, Pause and GetKeyFrame send nothing until AddConsumerModel adds a new
            // video consumer.
            ConsumerModelList.Clear();
            isInitWave = false;
            if (_waveOut != null)
            {
                _waveOut.Stop();
                _waveOut.Dispose();
                _waveOut = null;
            }
        }
        private void btnPause_Click(object sender, EventArgs e)
        {
            Pause(1, "video");
        }

        private void btnRePause_Click(object sender, EventArgs e)
        {
            Pause(0, "video");
        }
        /// <summary>
        /// 暂停视频
        /// </summary>
        /// <param name="isPause"></param>
        /// <param name="kind"></param>
        private void Pause(int isPause, string kind)
        {
            // isPause is 1 to pause and 0 to resume. It matches consumers by kind, so an empty
            // list sends no requests.
            var items = ConsumerModelList.Values.Where(m => m.kind == kind);
            if (items != null)
            {
                foreach (var item in items)
                {
                    // One server request per matching consumer, in the room named by GroupName.
                    Client.Devices.Interface.DataAccess.INetClient.PauseCustomer(GroupName, item.id, isPause);
                }

            }
        }
        private void btnKeyFrame_Click(object sender, EventArgs e)
        {
            GetKeyFrame();
        }
        //获取关键帧
        private void GetKeyFrame()
        {
            // Requests a key frame for every video consumer held; when there are none, nothing is
            // sent.
            var items = ConsumerModelList.Values.Where(m => m.kind == "video");
            if (items != null)
            {
                foreach (var item in items)
                {
                    Client.Devices.Interface.DataAccess.INetClient.RequestConsumerKeyFrame(GroupName, item.id);
                }
            }
        }


        private string strcloseOverPath = Application.StartupPath + "\\images\\ico\\fromCloseOn.png";
        private string strClosePath = Application.StartupPath + "\\images\\ico\\fromClose.png";
        // The sound and talk pictures load at once (WaitOnLoad), through Image.FromFile: the tile's Load sets
        // them twice in a row, and Mono's picture box throws when a second load starts while the first still runs.
        private string strOpenSoudPath = Application.StartupPath + "\\images\\ico\\opensoud.png".Replace('\\', Path.DirectorySeparatorChar);
        private string strCloseSoudPath = Application.StartupPath + "\\images\\ico\\closesoud.png".Replace('\\', Path.DirectorySeparatorChar);
        private string strOpenTalkPath = Application.StartupPath + "\\images\\ico\\opentalk.png".Replace('\\', Path.DirectorySeparatorChar);
        private string strCloseTalkPath = Application.StartupPath + "\\images\\ico\\closetalk.png".Replace('\\', Path.DirectorySeparatorChar);
        private string strOpenVideoPath = Application.StartupPath + "\\images\\ico\\CameraNomal.png";
        private string strPauseVideoPath = Application.StartupPath + "\\images\\ico\\pause.png";
        private string strPlayVideoPath = Application.StartupPath + "\\images\\ico\\play.png";
        private string strCloseVideoPath = Application.StartupPath + "\\images\\ico\\closeAll.png";


        /// <summary>
        /// 获取或设置是否发送声音
        /// </summary>
        public bool isSendAudio = true;

        /// <summary>
        /// 获取或设置是否播放声音
        /// </summary>
        public bool isOpenSound = true;
        /// <summary>
        /// Whether this tile's incoming video is shown; each picViewVideo click flips it.
        /// </summary>
        public bool isViewVideo = true;
        /// <summary>
        /// 隐藏显示视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picViewVideo_Click(object sender, EventArgs e)
        {
            if (oPeerModel != null)
            {
                // Describes this peer's video on the secondary stream (type 2), with no channel.
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.devId = _oPeerModel.id;
                oMediaKind.kind = "video";
                oMediaKind.streamType = 2;
                oMediaKind.channelId = "";

                // The flag and icon change as soon as the message is sent, without waiting for the
                // server's answer.
                if (isViewVideo)
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "pauseMediaConsumer", oMediaKind, 0);
                    isViewVideo = false;
                    picViewVideo.ImageLocation = strPlayVideoPath;
                }
                else
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "resumeMediaConsumer", oMediaKind, 0);
                    isViewVideo = true;
                    picViewVideo.ImageLocation = strPauseVideoPath;

                }
            }
        }
        /// <summary>
        /// 播放停止声音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSoud_Click(object sender, EventArgs e)
        {
            if (oPeerModel != null)
            {
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.devId = oPeerModel.id;
                oMediaKind.kind = "audio";
                // Pauses or resumes this peer's audio consumer. The flag is also read by
                // AddConsumerModel when it creates new audio players.
                if (isOpenSound)
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "pauseMediaConsumer", oMediaKind, 0);
                    isOpenSound = false;
                    picSoud.ImageLocation = strCloseSoudPath;
                }
                else
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "resumeMediaConsumer", oMediaKind, 0);
                    isOpenSound = true;
                    picSoud.ImageLocation = strOpenSoudPath;
                }
            }
        }
        /// <summary>
        /// 发送声音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picTalking_Click(object sender, EventArgs e)
        {
            if (oPeerModel != null)
            {
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.devId = oPeerModel.id;
                oMediaKind.kind = "audio";
                // pauseProducer and resumeProducer name the producer instead of a consumer,
                // controlling this peer's outgoing audio.
                if (isSendAudio)
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "pauseProducer", oMediaKind, 0);
                    isSendAudio = false;
                    picTalking.ImageLocation = strCloseTalkPath;
                }
                else
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "resumeProducer", oMediaKind, 0);
                    isSendAudio = true;
                    picTalking.ImageLocation = strOpenTalkPath;
                }
            }
        }

        private void picCloseVideo_Click(object sender, EventArgs e)
        {
            if (Client.Comm.Utils.oConnecteInfo != null)
            {
                // Uses the local device id as the source and this peer's id as destDevId, to pause
                // or resume our video toward that peer.
                MediaKind oMediaKind = new MediaKind();
                oMediaKind.kind = "video";
                oMediaKind.devId = Client.Comm.Utils.oConnecteInfo.devid;
                oMediaKind.streamType = 2;
                oMediaKind.channelId = "";
                oMediaKind.destDevId = oPeerModel.id;
                // When paused, the icon shows closeAll; when resumed, it shows the camera.
                if (isSendVideo)
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "pauseMediaConsumer", oMediaKind, 0);
                    isSendVideo = false;
                    picCloseVideo.ImageLocation = strCloseVideoPath;
                }
                else
                {
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "resumeMediaConsumer", oMediaKind, 0);
                    isSendVideo = true;
                    picCloseVideo.ImageLocation = strOpenVideoPath;
                }
            }


        }

        private void picClose_Click(object sender, EventArgs e)
        {
            if (Client.Devices.Interface.DataAccess.INetClient != null)
            {
                // Asks for confirmation using a localized text; Cancel leaves the peer untouched.
                DialogResult dialogResult = MessageBox.Show(LanguageParse.GetContentByKey("19983") + "?", "", MessageBoxButtons.OKCancel);
                if (dialogResult == DialogResult.OK)
                {
                    ClosePeerModel oClosePeerModel = new ClosePeerModel();
                    oClosePeerModel.devId = oPeerModel.id;
                    oClosePeerModel.peerId = oPeerModel.id;
                    // devId and peerId are both set to the peer's id.
                    Client.Devices.Interface.DataAccess.INetClient.SendMsg2Server(GroupName, "kickOutDev", oClosePeerModel, 0);
                    // Raised after the message is sent; this tile does not close itself, so the
                    // listener does the cleanup.
                    if (OnKickOutDev != null)
                    {
                        OnKickOutDev(this);
                    }
                }
            }
        }
    }
}
