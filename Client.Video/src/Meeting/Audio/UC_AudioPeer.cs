/*
 * Shows one audio participant of a meeting as a tile and plays that participant's sound. Setting
 * oPeerModel fills the name and tooltips, and setting bPeerStatus swaps the status picture; both
 * marshal onto the UI thread. AddConsumerModel records the participant's audio stream by its SSRC
 * and, on first use, opens a WaveOut device fed by a buffer. The network client's frame callback,
 * hooked on Load, pushes PCM frames whose user pointer matches that SSRC into the buffer. UcClose
 * unhooks the callback, leaves the room and releases playback, and the delete menu or close icon
 * asks before kicking the device.
 */
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using Client.Devices.MCS8.Model;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;

namespace Client.Video.Meeting.Audio
{
    public partial class UC_AudioPeer : UserControl
    {
        public UC_AudioPeer()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's menu text with
            // the localized string.
            InitLanguage();
        }
        public void InitLanguage()
        {
            tsbtnDelete.Text = LanguageParse.GetContentByKey("37024");
        }
        /// <summary>
        /// 呼出名定义符--R开头或者M开头
        /// </summary>
        public string GroupName = "";
        public event ucAudioPeerClickDelegate OnucAudioPeerClick;
        public delegate void ucAudioPeerClickDelegate(UC_AudioPeer ucAudioPeer);

        public int OrderIndex = 0;//排序序号

        /// <summary>
        /// 是否开启移除会议
        /// </summary>
        public delegate void KickOutDevDelegate(UC_AudioPeer ucPeer);
        public event KickOutDevDelegate OnKickOutDev;

        #region 是否播放声音
        /// <summary>
        /// Keyed by the first encoding's SSRC wrapped as an IntPtr, the same value the frame
        /// callback receives in pUsr; AddConsumerModel keeps at most one audio entry here.
        /// </summary>
        private Dictionary<IntPtr, ConsumerModel> ConsumerModelList = new Dictionary<IntPtr, ConsumerModel>();
        /// <summary>
        /// Set only once a WaveOut device and its buffer exist; until then incoming frames are
        /// dropped.
        /// </summary>
        private bool isInitWave = false;
        #endregion
        public int PlayerId;
        private ConsumerModel _oConsumerModel;
        private WaveOut _waveOut;
        private BufferedWaveProvider _playBuffer;
        private PeerModel _oPeerModel;
        private PeerStatus _bPeerStatus;
        private int AudioIndex;
        private DateTime cureUpdateAudioTime = DateTime.Now;
        // The close pictures load at once (WaitOnLoad), through Image.FromFile: the pointer's enter and leave swap them
        // in quick turns, and Mono's picture box throws when a second load starts while the first still runs.
        private string strcloseOverPath = Application.StartupPath + "\\images\\ico\\fromCloseOn.png".Replace('\\', Path.DirectorySeparatorChar);
        /// <summary>
        /// Replace acts on the literal only, so where the separator is '/' the suffix becomes
        /// /images/ico/fromClose.png after the startup path; the hover path is built the same way.
        /// </summary>
        private string strClosePath = Application.StartupPath + "\\images\\ico\\fromClose.png".Replace('\\', Path.DirectorySeparatorChar);
        private void UC_AudioPeer_Load(object sender, EventArgs e)
        {
            // Subscribes only when a client exists; frames are heard only after AddConsumerModel
            // has opened playback.
            if (DataAccess.INetClient != null)
            {
                //签入视频服回调
                DataAccess.INetClient.OnFUNRealVideoFrameBack += INetClient_OnFUNRealVideoFrameBack;
            }
            // Replaces the designer's middle-aligned 126-wide title with a top-aligned 89x41 one.
            lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblTitle.Size = new System.Drawing.Size(89, 41);
            picClose.Size = new System.Drawing.Size(20, 20);
            picClose.ImageLocation = strClosePath;
        }
        private void INetClient_OnFUNRealVideoFrameBack(IntPtr pFrameBuf, int nFrameLen, DataFrameType VideoFrameType, DataEndcodeType bDataEndcodeType, long llFrameStamp, IntPtr pUsr)
        {
            try
            {
                // Non-PCM frames, and every frame before playback is opened, are ignored.
                if (bDataEndcodeType == DataEndcodeType.ENM_AUDIOCODING_PCM && isInitWave)
                {
                    // pUsr is matched against the stored SSRC keys, so only this participant's
                    // stream is played.
                    if (ConsumerModelList.ContainsKey(pUsr))
                    {
                        // AddSamples takes a managed array, so the nFrameLen bytes behind
                        // pFrameBuf are copied out first.
                        byte[] buff = new byte[nFrameLen];
                        Marshal.Copy(pFrameBuf, buff, 0, nFrameLen);
                        _playBuffer.AddSamples(buff, 0, buff.Length);
                        cureUpdateAudioTime = DateTime.Now;
                    }
                }
            }
            catch (Exception)
            {
             
            }
        }
        /// <summary>
        /// Each assignment refreshes the title and tooltips, so the value must be non-null:
        /// UpdateNewPeer reads its displayName and id.
        /// </summary>
        public PeerModel oPeerModel
        {
            get { return _oPeerModel; }
            set
            {
                _oPeerModel = value;
                UpdateNewPeer(_oPeerModel);
            }
        }
        public PeerStatus bPeerStatus
        {
            get
            {
                return _bPeerStatus;
            }
            set
            {
                _bPeerStatus = value;
                UpdateStatus(_bPeerStatus);
            }
        }
        public ConsumerModel oConsumerModel
        {
            get
            {
                return _oConsumerModel;
            }
            set
            {
                // Only stored; playback is set up through AddConsumerModel, not through this
                // property.
                _oConsumerModel = value;
               
            }
        }
        private delegate void UpdateNewPeerModelDelegate(PeerModel oPeerModel);
        private void UpdateNewPeer(PeerModel oPeerModel)
        {
            // Invoke blocks the calling thread until the UI thread has applied the update.
            if (this.InvokeRequired)
            {
                UpdateNewPeerModelDelegate updatePeerModelDelegate = new UpdateNewPeerModelDelegate(UpdateNewPeer);
                this.Invoke(updatePeerModelDelegate, new object[] { oPeerModel });
            }
            else
            {
                string strName = LanguageParse.GetContentByKey("39907"); //姓名
                string strAccount = LanguageParse.GetContentByKey("61004");
                // Two lines: the localized name label with displayName, then the account label
                // with id.
                string strToolTip = strName + oPeerModel.displayName + "\n" + strAccount + oPeerModel.id;
                //显示姓名和账号

                this.toolTip1.SetToolTip(picStatus, strToolTip);
                this.toolTip1.SetToolTip(lblTitle, strToolTip);
                this.lblTitle.Text = oPeerModel.displayName;
            }
        }
        public void AddConsumerModel(ConsumerModel oConsumerModel)
        {
            // Ignored unless the consumer belongs to this tile's peer and carries at least one
            // encoding, whose SSRC becomes the key.
            if (oConsumerModel != null && this.oPeerModel != null && oConsumerModel.peerId == this.oPeerModel.id && oConsumerModel.RtpParameters != null && oConsumerModel.RtpParameters.encodings.Count > 0)
            {
                long ssrc = oConsumerModel.RtpParameters.encodings[0].ssrc;
                // A repeated SSRC or a non-audio consumer changes nothing.
                if (!this.ConsumerModelList.ContainsKey(new IntPtr(ssrc)) && oConsumerModel.kind == "audio")
                {
                    // ToList takes a snapshot so entries can be removed from the dictionary while
                    // looping; the new consumer is then the only audio stream played.
                    foreach (var m in ConsumerModelList.Where(m => m.Value.kind == "audio").ToList())
                    {
                        if (m.Value.RtpParameters != null && m.Value.RtpParameters.encodings.Count > 0)
                        {
                            //删除之前“audio”类型客户端
                            this.ConsumerModelList.Remove(new IntPtr(m.Value.RtpParameters.encodings[0].ssrc));
                        }
                    }
                    this.ConsumerModelList.Add(new IntPtr(ssrc), oConsumerModel);

                    // Playback is opened once; later consumers reuse the first format even if
                    // their codec differs.
                    if (!isInitWave)
                    {
                        // Defaults of 48000 Hz stereo give way to the first codec's clock rate and
                        // channels; at 48000 Hz, 2 channels and 16 bits the buffer takes 192000
                        // bytes per second.
                        int nSamples = 48000;
                        int nChannels = 2;
                        if (oConsumerModel.RtpParameters.codecs.Count > 0)
                        {
                            nSamples = oConsumerModel.RtpParameters.codecs[0].clockRate;
                            nChannels = oConsumerModel.RtpParameters.codecs[0].channels;

                        }
                        // With no output device isInitWave stays false, frames are dropped, and
                        // the next consumer with a new SSRC tries again.
                        if (WaveOut.DeviceCount > 0)
                        {
                            _waveOut = new WaveOut(NAudio.Wave.WaveCallbackInfo.FunctionCallback());
                            _waveOut.DeviceNumber = 0;
                            _playBuffer = new BufferedWaveProvider(new WaveFormat(nSamples, 16, nChannels));
                            _waveOut.Init(_playBuffer);
                            _waveOut.Play();
                            isInitWave = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unhooking first stops new frames; emptying the map and resetting isInitWave drops any
        /// frame still in flight and lets a later AddConsumerModel open a new device.
        /// </summary>
        public void UcClose()
        {
            //签出视频服回调
            DataAccess.INetClient.OnFUNRealVideoFrameBack -= INetClient_OnFUNRealVideoFrameBack;
            DataAccess.INetClient.LeaveRoom(GroupName);
            if (_playBuffer != null)
            {
                _playBuffer.ClearBuffer();
            }
            this.ConsumerModelList.Clear();
            isInitWave = false;
            if (_waveOut != null)
            {
                _waveOut.Stop();
                _waveOut.Dispose();
                _waveOut = null;
            }
        }
        /// <summary>
        /// The title label and the control itself share this handler, so a click anywhere on the
        /// tile raises the event and draws the selection border.
        /// </summary>
        private void picStatus_Click(object sender, EventArgs e)
        {
            if (OnucAudioPeerClick != null)
            {
                this.OnucAudioPeerClick(this);
            }
            UcCheck(true);
        }
        /// <summary>
        /// 声音播放状态
        /// </summary>
        public enum PeerStatus
        {
            Offline = 0,
            Online = 1,
            Talking = 2
        }
        public delegate void UpdateStatusDelegate(PeerStatus oPeerStatus);
        /// <summary>
        /// 设置选择背景色
        /// </summary>
        /// <param name="isClick"></param>
        public void UcCheck(bool isClick)
        {
            if (isClick)
            {
                this.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                this.BorderStyle = BorderStyle.None;
            }
        }
        /// <summary>
        /// 更新终端在线状态
        /// </summary>
        /// <param name="oPeerStatus"></param>
        public void UpdateStatus(PeerStatus oPeerStatus)
        {
            if (this.InvokeRequired)
            {
                UpdateStatusDelegate updateStatusDelegate = new UpdateStatusDelegate(UpdateStatus);
                this.Invoke(updateStatusDelegate, new object[] { oPeerStatus });
            }
            else
            {
                // Stored here as well so a direct call keeps the bPeerStatus getter in step.
                this._bPeerStatus = oPeerStatus;
                switch (oPeerStatus)
                {
                    case PeerStatus.Offline:
                        picStatus.Image = global::Client.Video.Properties.Resources.talkOffline;
                        break;
                    case PeerStatus.Online:
                        picStatus.Image = Client.Video.Properties.Resources.talkOline;
                        break;
                    case PeerStatus.Talking:
                        picStatus.Image = Client.Video.Properties.Resources.talking;
                        break;

                }
                // Refresh repaints at once instead of waiting for the next paint cycle.
                picStatus.Refresh();

                return;
            }
        }
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (DataAccess.INetClient != null)
            {
                if (System.Windows.Forms.MessageBox.Show(LanguageParse.GetContentByKey("19983") + "?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The server is told to kick the device only while it is Online or Talking;
                    // for an Offline peer only OnKickOutDev is raised.
                    if (this._bPeerStatus == PeerStatus.Online || this._bPeerStatus == PeerStatus.Talking)
                    {
                        ClosePeerModel closePeerModel = new ClosePeerModel();
                        closePeerModel.devId = oPeerModel.DeviceId;
                        closePeerModel.peerId = oPeerModel.id;
                        DataAccess.INetClient.SendMsg2Server(this.GroupName, "kickOutDev", closePeerModel, 0);
                    }
                    if (OnKickOutDev != null)
                    {
                        OnKickOutDev(this);
                    }
                }
            }
        }
        private void picClose_MouseEnter(object sender, EventArgs e)
        {
            picClose.ImageLocation = strcloseOverPath;
        }

        private void picClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.ImageLocation = strClosePath;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // The close icon reuses the delete path, with its confirmation and kick message.
            tsbtnDelete_Click(null, null);
        }
    }
}
