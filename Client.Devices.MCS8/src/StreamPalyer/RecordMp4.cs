/*
 * Writes a video and audio stream to MP4 files through Mp4Wite. Producers call AddData2Mp4File,
 * which only queues frames; a thread started in the constructor drains the queue in
 * DoWriteData2Mp4. bRecordStstus gates that thread: it idles until StartLocalRecord opens a file
 * and moves to WatingIframe, drops frames until the first I-frame, then writes, and rolls over to
 * a new file on the first video I-frame after the configured length. StopLocalRecord sets Closing,
 * stops the thread and closes the current file.
 */
using Client.Comm;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Devices.MCS8.StreamPalyer
{
    public class RecordMp4
    {
        /// <summary>
        /// Zero means no file is open; AddData2Mp4File ignores frames while it is zero.
        /// </summary>
        public IntPtr LocalRecordHadle = IntPtr.Zero;
        RecordStstus bRecordStstus;
        System.Timers.Timer TotalRate = new System.Timers.Timer();
        /// <summary>
        /// Start time of the current file, compared with FileSize to decide when to roll over.
        /// </summary>
        DateTime StartLocalRecordTime = DateTime.Now;
        int _width;
        int _height;
        /// <summary>
        /// File length in milliseconds, not bytes; RecordSize 1 gives 1*60*1000+2000 = 62000.
        /// </summary>
        int FileSize;

        public string recordFilePath = "";

        Client.Comm.Model.DeviceInfoModel _oDeviceInfoModel;
        /// <summary>
        /// Most recent video I-frame; it becomes the first frame of the next file after a rollover.
        /// </summary>
        Mp4Model oIframeModel;

        /// <summary>
        /// Guards only Mp4Datapool; m_lock serialises the writer loop.
        /// </summary>
        object m_Mp4Lock = new object();

        /// <summary>
        /// 100 is the initial capacity, not a limit; the queue grows without bound if writing falls
        /// behind.
        /// </summary>
        Queue<Mp4Model> Mp4Datapool = new Queue<Mp4Model>(100);

        StreamPlayAPI.E_DecoderF_Object_Type _VideoType = StreamPlayAPI.E_DecoderF_Object_Type.E_DecoderF_Object_Type_FFmpeg;

        object m_lock = new object();
        /// <summary>
        /// Usual flow is none, Initializing, then WatingIframe or InitFail, then DataWriting;
        /// rollover passes through Initializing again, and Closing ends the writer loop.
        /// </summary>
        public enum RecordStstus
        {
            none = 0,
            Initializing = 1,//开始录像
            InitFail = 2,
            WatingIframe = 3,
            WitingUpdateStartTime = 4,
            DataWriting = 5,
            Closing = 6
        }
        /// <summary>
        /// The writer treats nFrameType 1 as video and 0 as audio; any other type is dequeued and
        /// discarded.
        /// </summary>
        public class Mp4Model
        {
            public byte[] data { get; set; }
            public int nFrameType { get; set; }
            public long timestamp { get; set; }
            public bool isIframe { get; set; }
        }

        Thread WriteDataThread;

        /// <summary>
        /// 构造开一个线程，写数据
        /// </summary>
        public RecordMp4()
        {
            // The thread starts immediately and polls every 40 ms until a recording is started.
            WriteDataThread = new Thread(new ThreadStart(DoWriteData2Mp4));
            WriteDataThread.Start();
        }
        /// <summary>
        /// 这个可以单独存储
        /// </summary>
        /// <returns></returns>
        public IntPtr StartLocalRecord(string outPath, int width, int height, Client.Comm.Model.DeviceInfoModel oDeviceInfoModel, StreamPlayAPI.E_DecoderF_Object_Type VideoType)
        {

            // With a zero width or height nothing is opened, the status is left as it was and the
            // current LocalRecordHadle is returned.
            if (width > 0 && height > 0)
            {

                bRecordStstus = RecordStstus.Initializing;
                this._width = width;
                this._height = height;
                this._VideoType = VideoType;
                this._oDeviceInfoModel = oDeviceInfoModel;
                // Overwrites LocalRecordHadle; during rollover the writer has already saved the
                // old handle so it can close it later.
                LocalRecordHadle = Mp4Wite.LIB_MP4_Create(outPath, 0);
                String videoType = "H264";
                if (VideoType == StreamPlayAPI.E_DecoderF_Object_Type.E_DecoderF_Object_Type_FFmpeg_265)
                {
                    videoType = "H265";
                }
                if (LocalRecordHadle != IntPtr.Zero)
                {
                    // RecordSize is taken as minutes.
                    FileSize = LocalConfig.RunConfig.RecordSize * 60 * 1000 + 2000;//自动配置录像文件时间长度，加上2s让其变成60.02的长度

                    // 90000 is the video time scale; frame timestamps below are in 90 kHz ticks.
                    Mp4Wite.LIB_MP4_SetVideoInfoEx(LocalRecordHadle, 90000, fps, width, height, videoType);
                    Mp4Wite.LIB_MP4_SetAudioInfoEx(LocalRecordHadle, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, LocalConfig.RunConfig.AudioRate, Mp4Wite.AudioType.PCMA);

                    // The input audio type is set only when AudioEncode is "pcma",
                    // case-insensitively.
                    if (LocalConfig.RunConfig.AudioEncode.ToLower() == "pcma")
                    {
                        Mp4Wite.LIB_MP4_SetInputAudioType(LocalRecordHadle, 3);
                    }
                    recordFilePath = outPath;
                    bRecordStstus = RecordStstus.WatingIframe;
                }
                else
                {
                    bRecordStstus = RecordStstus.InitFail;
                }

            }
            return LocalRecordHadle;

        }

        /// <summary>
        /// 将数据加入到队列
        /// </summary>
        /// <param name="pFrameBuf"></param>
        /// <param name="nFrameLen"></param>
        /// <param name="nFrameType"></param>
        /// <param name="timestamp"></param>
        /// <param name="isIframe"></param>
        public void AddData2Mp4File(byte[] pFrameBuf, int nFrameLen, int nFrameType, long timestamp, bool isIframe)
        {
            // Frames are dropped while no file is open.
            if (this.LocalRecordHadle != IntPtr.Zero)
            {
                //Model封装
                Mp4Model oMp4Model = new Mp4Model();
                oMp4Model.data = pFrameBuf;
                oMp4Model.nFrameType = nFrameType;
                oMp4Model.timestamp = timestamp;
                // Audio frames are never treated as I-frames, so they cannot end the wait for an
                // I-frame or trigger a rollover.
                if (nFrameType == 0)
                {
                    oMp4Model.isIframe = false;
                }
                else
                {
                    oMp4Model.isIframe = isIframe;
                }
                // The buffer is queued as passed in; no copy is made here, so the caller must not
                // reuse it.
                lock (m_Mp4Lock)
                {
                    Mp4Datapool.Enqueue(oMp4Model);

                }
            }
        }
        /// <summary>
        /// 手动关闭了
        /// </summary>
        /// <returns></returns>
        public VideoEnum.ErrorInfo StopLocalRecord()
        {
            VideoEnum.ErrorInfo errorCode = VideoEnum.ErrorInfo.NormalConnect;

            try
            {
                // Setting Closing first makes the writer loop break on its next pass.
                bRecordStstus = RecordStstus.Closing;

                if (WriteDataThread != null)
                {
                    // Join waits for the thread to end before the handle is closed, so no write
                    // can hit a closed file.
                    WriteDataThread.Abort();
                    WriteDataThread.Join();
                    WriteDataThread = null;
                }

                // The handle is cleared before closing so AddData2Mp4File stops queueing; Success
                // is returned only if a file was open, otherwise NormalConnect.
                if (LocalRecordHadle != IntPtr.Zero)
                {
                    IntPtr recordHandle = LocalRecordHadle;
                    LocalRecordHadle = IntPtr.Zero;
                    Mp4Wite.LIB_MP4_CloseFile(recordHandle);
                    errorCode = VideoEnum.ErrorInfo.Success;
                }
                // Frames still queued are discarded, not written.
                Mp4Datapool.Clear();
                bRecordStstus = RecordStstus.none;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return errorCode;
        }

        /// <summary>
        /// Field initialisers run before the constructor, so fps is already 25 when the thread
        /// starts.
        /// </summary>
        int fps = 25;

        public void DoWriteData2Mp4()
        {
            // Audio frames are assumed to be averageTime = 20 ms each; the index starts at 1, so
            // the first audio timestamp is one frame in.
            long audioFrameIndex = 1;
            long averageTime = 20;

            long videoFrameIndex = 0;
            // Sleep after each pass: 40 ms when the queue was empty, 4 ms after a frame.
            int timeOut = 40;//取错误后等待时间
            while (true)
            {
                try
                {
                    // The lock is held through the whole pass, including file rollover.
                    lock (m_lock)
                    {
                        if (bRecordStstus == RecordStstus.Closing)
                        {
                            break;
                        }
                        // These states mean no usable file yet, so the loop waits without
                        // dequeuing.
                        if (bRecordStstus == RecordStstus.InitFail || bRecordStstus == RecordStstus.Initializing || bRecordStstus == RecordStstus.none)
                        {
                            Thread.Sleep(40);
                            continue;
                        }
                        if (LocalRecordHadle == IntPtr.Zero)
                        {
                            Thread.Sleep(40);
                            continue;
                        }

                        Mp4Model oMp4Model = null;
                        lock (m_Mp4Lock)
                        {
                            if (Mp4Datapool.Count > 0)
                            {
                                oMp4Model = Mp4Datapool.Dequeue();
                            }
                        }
                        if (oMp4Model == null)
                        {
                            timeOut = 40;
                        }
                        else
                        {
                            timeOut = 4;

                            // Every video I-frame is cached before any other check, so a rollover
                            // below writes the current frame.
                            if (oMp4Model.nFrameType == 1 && oMp4Model.isIframe)
                            {
                                oIframeModel = oMp4Model;
                            }
                            // Frames before the first I-frame are dequeued and dropped, so each
                            // file starts with an I-frame.
                            if (bRecordStstus == RecordStstus.WatingIframe)
                            {
                                if (oMp4Model.isIframe)
                                {
                                    StartLocalRecordTime = DateTime.Now;
                                    bRecordStstus = RecordStstus.DataWriting;
                                }
                                else
                                {
                                    Thread.Sleep(4);
                                    continue;
                                }
                            }

                            // Rollover is only checked on a video I-frame, so a file may run past
                            // FileSize until the next one arrives.
                            if (oMp4Model.nFrameType == 1 && oMp4Model.isIframe && (DateTime.Now - StartLocalRecordTime).TotalMilliseconds + 1 > FileSize)
                            {
                                IntPtr OldLocalRecordHadle = LocalRecordHadle;
                                bRecordStstus = RecordStstus.Initializing;

                                // Path is DevSourcePath\yyyyMMdd\LocalRecord\DeviceId, with the
                                // date taken at rollover time.
                                string outPath = LocalConfig.RunConfig.DevSourcePath + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + "\\LocalRecord\\" + _oDeviceInfoModel.DeviceId;
                                if (!System.IO.Directory.Exists(outPath))
                                {
                                    System.IO.Directory.CreateDirectory(outPath);
                                }
                                string deviceEx = outPath + "\\" + Utils.GetRecordFileName(_oDeviceInfoModel.DeviceId, "mp4");

                                // If the new file fails to open, the status becomes InitFail and
                                // the loop idles, but the old file is still closed below.
                                if (StartLocalRecord(deviceEx, _width, _height, _oDeviceInfoModel, _VideoType) != IntPtr.Zero && oIframeModel != null)
                                {
                                    Mp4Wite.LIB_MP4_WriteFile(LocalRecordHadle, 1, oIframeModel.data, oIframeModel.data.Length, (long)(1000 / fps * 90 * videoFrameIndex));
                                    videoFrameIndex++;
                                    StartLocalRecordTime = DateTime.Now;
                                    bRecordStstus = RecordStstus.DataWriting;
                                }
                                // The old file is closed on a separate task so closing does not
                                // hold up writing to the new one.
                                Task taskClose = new Task(() =>
                                {
                                    Mp4Wite.LIB_MP4_CloseFile(OldLocalRecordHadle);
                                });
                                taskClose.Start();
                                continue;

                            }

                            if (oMp4Model.nFrameType == 1)
                            {
                                if (oMp4Model.isIframe)
                                {
                                    oIframeModel = oMp4Model;
                                }

                                // 1000/fps is integer division: at 25 fps that is 40 ms, times 90
                                // gives 3600 ticks per frame, so frame 10 is at 36000;
                                // videoFrameIndex is not reset on rollover, so each new file
                                // continues the timestamps from the previous count.
                                long timestampNow = (long)(1000 / fps * 90 * videoFrameIndex);
                                Mp4Wite.LIB_MP4_WriteFile(LocalRecordHadle, 1, oMp4Model.data, oMp4Model.data.Length, timestampNow);
                                videoFrameIndex++;
                            }
                            if (oMp4Model.nFrameType == 0)
                            {
                                //预定20ms
                                long timestampNow = (long)(audioFrameIndex * averageTime * (LocalConfig.RunConfig.AudioRate / 1000));
                                byte[] aBuf = oMp4Model.data;
                                Mp4Wite.LIB_MP4_WriteFile(LocalRecordHadle, 2, aBuf, aBuf.Length, timestampNow);
                                audioFrameIndex++;
                            }
                        }
                    }

                }
                catch (Exception)
                {

                }
                Thread.Sleep(timeOut);
            }
        }

    }
}
