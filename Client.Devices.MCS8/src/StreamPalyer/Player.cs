/*
 * Wraps one StreamPlayF decoder per display window and pushes frames into it. Constructing a
 * Player creates the decoder, binds it to the window, starts it and starts a one-second timer.
 * InputData then hands each frame to the decoder, to an optional RecordMp4 recording and on to
 * every player in OtherWinPlayerList, so the extra windows show the same stream. On each tick the
 * timer reads the byte count and last video stamp that InputData leaves behind and queues a report
 * into EventCallBackModelDataPool. StopVideo undoes construction in order: timer, recording,
 * decoder, then the extra windows.
 */
using Client.Comm;
using Client.Comm.Model;
using System;
using System.Collections.Generic;

namespace Client.Devices.MCS8.StreamPalyer
{
    /// <summary>
    /// Per-window stream player: one StreamPlayF decoder drawing into oDeviceInfoModel.WinHandle.
    /// Windows showing the same stream hang off the main player in OtherWinPlayerList. SDKClientHost
    /// keeps it in PlayerDataPool under RevStreamId (the ssrc of the stream) and feeds it frames.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// The live stream of a channel is named RealVideo (frmMain), LiveView (UCCell) and Realtime
        /// (UC_P2PMeeting); a record playback and a meeting consumer are kinds of their own.
        /// </summary>
        public enum StreamType
        {
            RealVideo = 0,
            /// <summary>
            /// LiveView and Realtime share value 0 with RealVideo, so they are the same enum value
            /// and code can only tell live streams, PlayBack and Meeting apart.
            /// </summary>
            LiveView = RealVideo,
            Realtime = RealVideo,
            PlayBack = 1,
            Meeting = 2
        }

        /// <summary>
        /// Shared by all players: the native library is initialised once, by the first Player
        /// constructed in the process.
        /// </summary>
        private static bool isInitialize = false;

        public IntPtr RevStreamId = IntPtr.Zero;
        public int UserData = Utils.GetUserData();
        public IntPtr PlayId = IntPtr.Zero;
        public List<Player> OtherWinPlayerList = new List<Player>();
        public StreamType bStreamType = StreamType.RealVideo;
        public DeviceInfoModel oDeviceInfoModel { get; set; }
        public IntPtr MediaHandle = IntPtr.Zero;
        public RecordMp4 bRecordMp4 = null;
        public string GroupName = "";

        public IntPtr LocalRecordHadle
        {
            get { return bRecordMp4 != null ? bRecordMp4.LocalRecordHadle : IntPtr.Zero; }
        }

        /// <summary>
        /// Decoder the native player uses now. It starts as the H264 decoder and only SetVideoType
        /// switches it; StartLocalRecord passes it on to RecordMp4.
        /// </summary>
        StreamPlayAPI.E_DecoderF_Object_Type bDecoderType = StreamPlayAPI.E_DecoderF_Object_Type.E_DecoderF_Object_Type_FFmpeg;
        /// <summary>
        /// Fires on a thread-pool thread every 1000 ms. TotalRateCount holds the bytes received
        /// since the last tick and is reset there.
        /// </summary>
        System.Timers.Timer TotalRate = new System.Timers.Timer(1000);
        int TotalRateCount = 0;
        /// <summary>
        /// Stamp of the newest video frame only; audio frames leave it unchanged.
        /// </summary>
        long LastFrameStamp = 0;
        /// <summary>
        /// Most recent key frame, kept so ShowLastPicture can redraw it.
        /// </summary>
        byte[] LastIFrame = null;

        public Player(DeviceInfoModel oDeviceInfoModel, StreamType bStreamType)
        {
            this.oDeviceInfoModel = oDeviceInfoModel;
            this.bStreamType = bStreamType;
            try
            {
                // The flag is set only after Initialize returns, so if Initialize throws, the next
                // Player tries again.
                if (!isInitialize)
                {
                    IntPtr pReserved = IntPtr.Zero;
                    StreamPlayAPI.StreamPlayF_API_Initialize(ref pReserved);
                    isInitialize = true;
                }
                // Runs create, bind to the window, optional buffer, decoder, then Play. An
                // exception at any step skips the rest and leaves PlayId as it was, which is zero
                // if creation itself failed.
                PlayId = StreamPlayAPI.StreamPlayF_API_CreateInterfaceEx();
                StreamPlayAPI.StreamPlayF_API_SetDisplayWnd(PlayId, oDeviceInfoModel.WinHandle);
                // A buffer of 0 or less keeps the library's own buffer setting.
                if (LocalConfig.RunConfig.VideoBuffer > 0)
                {
                    StreamPlayAPI.StreamPlayF_API_SetMediaBuffer(PlayId, LocalConfig.RunConfig.VideoBuffer);
                }
                StreamPlayAPI.StreamPlayF_API_SetDecoderID(PlayId, (int)bDecoderType);
                StreamPlayAPI.StreamPlayF_API_Play(PlayId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【Player】" + ex.Message);
            }
            // The screens keep PlayId as their handle of the window, so it is never zero.
            if (PlayId == IntPtr.Zero)
            {
                PlayId = new IntPtr(Utils.GetUserData());
            }
            // Runs even when the decoder failed, because SetControlProject catches errors from its
            // own native call.
            SetControlProject(LocalConfig.RunConfig.isRealtime);
            TotalRate.Elapsed += TotalRate_Tick;
            TotalRate.Start();
        }

        /// <summary>
        /// H265 streams need the 265 decoder; everything else is decoded as H264.
        /// </summary>
        public void SetVideoType(string encodingName)
        {
            // For example "h265" or "H.265" upper-cased contain "265" and pick FFmpeg_265, while
            // "H264", "" or null keep FFmpeg.
            var type = (encodingName != null && encodingName.ToUpper().Contains("265")) ? StreamPlayAPI.E_DecoderF_Object_Type.E_DecoderF_Object_Type_FFmpeg_265 : StreamPlayAPI.E_DecoderF_Object_Type.E_DecoderF_Object_Type_FFmpeg;
            // The native decoder is told only when the type changes, so repeating the same
            // encoding makes no call.
            if (type != bDecoderType)
            {
                bDecoderType = type;
                try
                {
                    StreamPlayAPI.StreamPlayF_API_SetDecoderID(PlayId, (int)bDecoderType);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("【Player】" + ex.Message);
                }
            }
            // Each extra window is updated through its own Player, which compares against its own
            // bDecoderType. ToArray iterates a snapshot, so the list may change during the loop.
            foreach (Player oPlayer in OtherWinPlayerList.ToArray())
            {
                oPlayer.SetVideoType(encodingName);
            }
        }

        /// <summary>
        /// One frame for the decoder, the local recording and every other window of this stream.
        /// </summary>
        public void InputData(byte[] data, int len, StreamPlayAPI.E_DecoderF_FrameType eFrameType, long llFrameStamp)
        {
            // Counts audio and video bytes alike, so the reported rate covers the whole stream.
            TotalRateCount += len;
            bool isAudio = eFrameType == StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Audio;
            if (!isAudio)
            {
                LastFrameStamp = llFrameStamp;
            }
            if (eFrameType == StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Video_I)
            {
                LastIFrame = data;
            }
            // Video is always decoded; audio only when this window has sound on (see OpenSound).
            if (!isAudio || oDeviceInfoModel.isPlayAudio)
            {
                StreamPlayAPI.S_StreamPlayF_FrameHeader oHeader = new StreamPlayAPI.S_StreamPlayF_FrameHeader();
                oHeader.ulFrameType = (int)eFrameType;
                oHeader.ulFrameLenth = len;
                oHeader.llFrameStamp = llFrameStamp;
                try
                {
                    // Errors from the native push are swallowed so that one bad frame still
                    // reaches the recorder and the extra windows.
                    StreamPlayAPI.StreamPlayF_API_PushOneFrame2(PlayId, ref oHeader, data, len);
                }
                catch (Exception)
                {
                }
            }
            if (bRecordMp4 != null)
            {
                // The recording also gets audio when sound is off. Track 0 is audio, 1 is video,
                // and the last argument marks key frames.
                bRecordMp4.AddData2Mp4File(data, len, isAudio ? 0 : 1, llFrameStamp, eFrameType == StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Video_I);
            }
            foreach (Player oPlayer in OtherWinPlayerList.ToArray())
            {
                // Each extra window applies its own sound setting and its own recording, since the
                // frame passes through its InputData.
                oPlayer.InputData(data, len, eFrameType, llFrameStamp);
            }
        }

        /// <summary>
        /// Draws the last key frame again (the window shows the last picture of a stopped stream).
        /// </summary>
        public void ShowLastPicture()
        {
            byte[] data = LastIFrame;
            // Nothing is drawn before the first key frame has arrived.
            if (data != null)
            {
                StreamPlayAPI.S_StreamPlayF_FrameHeader oHeader = new StreamPlayAPI.S_StreamPlayF_FrameHeader();
                oHeader.ulFrameType = (int)StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Video_I;
                oHeader.ulFrameLenth = data.Length;
                // Uses the stamp of the newest video frame, which may be later than the key frame
                // itself.
                oHeader.llFrameStamp = LastFrameStamp;
                try
                {
                    StreamPlayAPI.StreamPlayF_API_PushOneFrame2(PlayId, ref oHeader, data, data.Length);
                }
                catch (Exception)
                {
                }
            }
        }

        public bool CapturePicture(string savePath)
        {
            try
            {
                // True only when the native call returns the Succeed code; any other code or an
                // exception gives false.
                return StreamPlayAPI.StreamPlayF_API_Capture(PlayId, savePath) == (int)StreamPlayAPI.E_StreamPlayF_ErrorCode.E_StreamPlayF_ErrorCode_Succeed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【Player》CapturePicture】" + ex.Message);
                return false;
            }
        }

        public ImageSize GetImageSize()
        {
            ImageSize oImageSize = new ImageSize();
            try
            {
                // If either call throws, the unset fields keep whatever new ImageSize() gave them,
                // and the error is logged.
                oImageSize.Width = StreamPlayAPI.StreamPlayF_API_GetWidth(PlayId);
                oImageSize.Height = StreamPlayAPI.StreamPlayF_API_GetHeight(PlayId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【Player》GetImageSize】" + ex.Message);
            }
            return oImageSize;
        }

        public void OpenSound(bool isOpen)
        {
            // Set before the native call so InputData starts or stops passing audio frames even if
            // the call fails.
            oDeviceInfoModel.isPlayAudio = isOpen;
            try
            {
                if (isOpen)
                {
                    // Affects only this window; extra windows in OtherWinPlayerList keep their own
                    // sound state.
                    StreamPlayAPI.StreamPlayF_API_OpenSound(PlayId.ToInt32());
                }
                else
                {
                    StreamPlayAPI.StreamPlayF_API_CloseSound(PlayId.ToInt32());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 0 plays in real time (the decoder catches up on a growing buffer), anything else plays
        /// fluently from the buffer.
        /// </summary>
        public void SetControlProject(int realTime)
        {
            StreamPlayAPI.S_StreamPlayF_ControlProject oControl = new StreamPlayAPI.S_StreamPlayF_ControlProject();
            // The constructor passes LocalConfig.RunConfig.isRealtime here, so that setting picks
            // the mode for each new player.
            if (realTime == 0)
            {
                // Timestamp control, with slow-frame settings 2 frames / 10 ms and fast-frame
                // settings 5 frames / 20 ms handed to the library unchanged.
                oControl.eControlType = StreamPlayAPI.E_StreamPlayF_Control.E_StreamPlayF_Control_TimeStamp;
                oControl.stSlowFrameControl.uiFrameNumber = 2;
                oControl.stSlowFrameControl.uiAdjustMillisecond = 10;
                oControl.stFastFrameControl.uiFrameNumber = 5;
                oControl.stFastFrameControl.uiAdjustMillisecond = 20;
            }
            else
            {
                oControl.eControlType = StreamPlayAPI.E_StreamPlayF_Control.E_StreamPlayF_Control_Null;
            }
            try
            {
                StreamPlayAPI.StreamPlayF_API_SetControlProject(PlayId, ref oControl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records this stream into outPath through RecordMp4; Zero when the picture size is not yet
        /// known or the file cannot be made.
        /// </summary>
        public IntPtr StartLocalRecord(string outPath)
        {
            // Ends any current recording first, so a player holds at most one RecordMp4 at a time.
            StopLocalRecord();
            // The decoder's current picture size sizes the MP4 video track.
            ImageSize oImageSize = GetImageSize();
            RecordMp4 oRecordMp4 = new RecordMp4();
            IntPtr handle = IntPtr.Zero;
            try
            {
                handle = oRecordMp4.StartLocalRecord(outPath, oImageSize.Width, oImageSize.Height, oDeviceInfoModel, bDecoderType);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【Player》StartLocalRecord】" + ex.Message);
            }
            // A failed or thrown start still gets StopLocalRecord so the recorder can close what
            // it made, and the recorder is not kept.
            if (handle == IntPtr.Zero)
            {
                oRecordMp4.StopLocalRecord();
                return IntPtr.Zero;
            }
            // Assigned only after success; from here on InputData writes every frame into it.
            bRecordMp4 = oRecordMp4;
            return handle;
        }

        public VideoEnum.ErrorInfo StopLocalRecord()
        {
            // NoFind is returned when there is no recording to stop.
            VideoEnum.ErrorInfo error = VideoEnum.ErrorInfo.NoFind;
            if (bRecordMp4 != null)
            {
                error = bRecordMp4.StopLocalRecord();
                // Cleared whatever StopLocalRecord returned, so InputData stops writing at once.
                bRecordMp4 = null;
            }
            return error;
        }

        public void StopTotalRate()
        {
            TotalRate.Stop();
        }

        public void StopVideo()
        {
            // The timer stops first so no report is queued for a player being torn down, and the
            // recording is closed before the decoder is released.
            StopTotalRate();
            StopLocalRecord();
            try
            {
                StreamPlayAPI.StreamPlayF_API_Stop(PlayId);
                StreamPlayAPI.StreamPlayF_API_Release(PlayId);
            }
            catch (Exception)
            {
            }
            // Extra windows are stopped and released the same way, then dropped from the list.
            foreach (Player oPlayer in OtherWinPlayerList.ToArray())
            {
                oPlayer.StopVideo();
            }
            OtherWinPlayerList.Clear();
        }

        /// <summary>
        /// Once a second: the stream rate in KB/s; for a playback also the stream time (90 kHz) that
        /// moves the playback slider.
        /// </summary>
        private void TotalRate_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Integer KB: 256,000 bytes in the last second give 250, and fewer than 1,024 bytes
            // give 0.
            int rate = TotalRateCount / 1024;
            TotalRateCount = 0;
            GPSVehicleModel oGPSVehicleModel = new GPSVehicleModel();
            oGPSVehicleModel.DeviceId = oDeviceInfoModel.DeviceId;
            oGPSVehicleModel.Ex = oDeviceInfoModel;
            // uiSpeed carries the last video frame stamp here, not a speed.
            oGPSVehicleModel.uiSpeed = LastFrameStamp;
            // A playback reports as a VGROAD_NODE_GPS event and any other stream as a stream-rate
            // event. Both carry the rate in ModelEx, plus the channel and GroupName.
            EventCallBackModelDataPool.Enqueue(new EventCallBackModel()
            {
                bEventCallBackModelType = bStreamType == StreamType.PlayBack ? VideoEnum.EventCallBackModelType.VGROAD_NODE_GPS : VideoEnum.EventCallBackModelType.EventCallBackModelType_RelativeDeviceStreamRate,
                ErrorInfo = VideoEnum.ErrorInfo.Success,
                GPSVehicleModel = oGPSVehicleModel,
                ChannelNum = oDeviceInfoModel.ChannelNum,
                ModelEx = rate,
                GroupName = GroupName
            });
        }
    }
}
