/*
 * Captures microphone PCM in 20 ms blocks, timestamps each block and queues it; a background
 * thread then takes each block, optionally cancels echo against recently played audio and reduces
 * noise, and hands the result to the SDK host for every group currently sending audio. StartAudio
 * must run first: it stores the SDK host, creates the native processing instances once, opens
 * input device 0 on a task and starts the consumer thread. StopAudio stops capture only when no
 * send-audio group remains. The capture callback and the consumer share the queue under m_lock.
 * Separate helpers read and set speaker and microphone levels through Core Audio and waveOut.
 */
using NAudio;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Client.Devices.Interface;
using Client.Devices.MCS8;
using Client.Devices.MCS8.SDK;
using Client.Comm.G711.aLaw;
using Client.Comm.noise;
using static Client.Comm.VideoEnum;

namespace Client.Devices.MCS8.LocalMedia
{
    /// <summary>
    /// All state is static, so the process has a single capture pipeline no matter how many callers
    /// start it.
    /// </summary>
    public class AudioProducer
    {
        public static event FUNRealVideoFrameCBDelegate OnAudioDataBack = null;
        /// <summary>
        /// Timestamp of the latest captured block in sample units, recomputed in each callback from
        /// audioCount.
        /// </summary>
        static int temTime = 0;
        /// <summary>
        /// Block counter that starts at 1 and is incremented after each callback; StopAudio does
        /// not reset it, so timestamps keep rising across restarts.
        /// </summary>
        static int audioCount = 1;
        /// <summary>
        /// Length of one capture block in milliseconds; it must equal BufferMilliseconds set in
        /// StartAudio, or the timestamps drift from the real audio.
        /// </summary>
        static int span = 20;
        /// <summary>
        /// FIFO of captured blocks, filled by the capture callback and drained by
        /// DoAudioDataModelBack, both only under m_lock.
        /// </summary>
        private static Queue<AudioDataModel> AudioDataModelDatapool = new Queue<AudioDataModel>();
        static object m_lock = new object();
        /// <summary>
        /// Consumer thread running DoAudioDataModelBack; StopAudio sets it back to null so a later
        /// start creates a new one.
        /// </summary>
        private static Thread DataBackTrhread = null;
        /// <summary>
        /// Guards StartAudio against a second start; set true as soon as the setup task is started,
        /// before the device is actually open.
        /// </summary>
        static bool isStart = false;
        public static int MediaHandle = 0;
        /// <summary>
        /// Host that receives processed audio; replaced on every StartAudio call, even when capture
        /// is already running.
        /// </summary>
        private static SDKClientHost bSDKClientHost = null;
        /// <summary>
        /// Noise-reduction instance for the captured block; like the other native instances it is
        /// created once in StartAudio and not released by StopAudio.
        /// </summary>
        private static nint mcs8_audio_process_Handle = IntPtr.Zero;
        /// <summary>
        /// Echo-cancellation instance that takes the played reference and the captured block
        /// together.
        /// </summary>
        private static nint mcs8_audio_processAEC_Handle = IntPtr.Zero;
        /// <summary>
        /// Gain-control instance; the consumer runs the played reference through it before echo
        /// cancellation.
        /// </summary>
        private static nint mcs8_audio_processAGC_Handle = IntPtr.Zero;
        private static nint mcs8_audio_processVad_Handle = IntPtr.Zero;
        public static AudioDataModel LastAudioDataModel = null;
        private static PcmPlayer bPcmPlayer = null;
        /// <summary>
        /// Created together with the noise-reduction instance, with a frame size of 20 ms in
        /// samples.
        /// </summary>
        private static nint aecHandle = IntPtr.Zero;
        /// <summary>
        /// Capture device; null until the setup task finds an input device, and null again after
        /// StopAudio.
        /// </summary>
        private static WaveInEvent _waveIn;

        /// <summary>
        /// Returns ErrorInfo.Success in every case; a missing input device is reported later by
        /// queuing a LocalMediaErrorBack event, and exceptions are swallowed.
        /// </summary>
        public static ErrorInfo StartAudio(SDKClientHost _bSDKClientHost)
        {
            MMDeviceEnumerator enumerator = new MMDeviceEnumerator();
            var Info = ErrorInfo.Success;
            bSDKClientHost = _bSDKClientHost;
            try
            {
                if (!isStart)
                {
                    // Setup runs on a task, so the caller returns before the native instances
                    // exist or recording starts; the consumer only sleeps while the queue is
                    // empty.
                    Task task = new Task(() =>
                    {
                        // Each instance is created only while its handle is still zero, so
                        // repeated starts reuse the existing instances.
                        if (mcs8_audio_process_Handle == IntPtr.Zero)
                        {
                            mcs8_audio_process_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstance((int)AUDIO_PROCESS_TYPE.AUDIO_PROCESS_TYPE_RN, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 0);
                            int me = 3;
                            // Samples per 20 ms frame: 16000 Hz gives 16000 * 20 / 1000 = 320, and
                            // 8000 Hz gives 160.
                            int frame_size = LocalConfig.RunConfig.AudioRate * 20 / 1000;
                            aecHandle = AEC3.webrtc_aec3_create_ex(LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, frame_size, 0, me);
                        }
                        if (mcs8_audio_processAEC_Handle == IntPtr.Zero)
                        {
                            mcs8_audio_processAEC_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstanceAec((int)AUDIO_PROCESS_TYPE.AUDIO_PROCESS_TYPE_AEC, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 1);
                        }
                        if (mcs8_audio_processAGC_Handle == IntPtr.Zero)
                        {
                            mcs8_audio_processAGC_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstance((int)AUDIO_PROCESS_TYPE.AUDIO_PROCESS_TYPE_AGC, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 3);
                        }
                        if (mcs8_audio_processVad_Handle == IntPtr.Zero)
                        {
                            mcs8_audio_processVad_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstance((int)AUDIO_PROCESS_TYPE.AUDIO_PROCESS_TYPE_VAD, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 3);
                        }
                        LogManager.WriteErrorLog($"StartAudio DeviceCount:{WaveIn.DeviceCount.ToString()}");
                        // With no input device, recording is skipped, but the consumer thread is
                        // still started and isStart is still set.
                        if (WaveIn.DeviceCount > 0)
                        {
                            _waveIn = new WaveInEvent();
                            // 20 ms blocks match span, so each callback advances the timestamp by
                            // exactly one frame.
                            _waveIn.BufferMilliseconds = 20;
                            _waveIn.DeviceNumber = 0;
                            _waveIn.DataAvailable += _waveIn_DataAvailable;
                            // 16-bit PCM at the configured rate and channel count, the same values
                            // the native instances were created with.
                            _waveIn.WaveFormat = new WaveFormat((int)LocalConfig.RunConfig.AudioRate, 16, (int)LocalConfig.RunConfig.AudioChannel);
                            _waveIn.StartRecording();
                            LogManager.WriteErrorLog($"--------Client.Devices.MCS8.LocalMedia.AudioProducer.StartAudio");
                        }
                        else
                        {
                            EventCallBackModelDataPool.Enqueue(new EventCallBackModel() { ErrorInfo = ErrorInfo.FaildMicExption, bEventCallBackModelType = EventCallBackModelType.LocalMediaErrorBack });
                        }
                        // Sets every active capture endpoint to 20 percent, even when no WaveIn
                        // device was found.
                        SetCurrentMicVolume(20);
                    });
                    task.Start();
                    // The null check keeps a single consumer thread alive at a time.
                    if (DataBackTrhread == null)
                    {
                        DataBackTrhread = new Thread(DoAudioDataModelBack);
                        DataBackTrhread.Start();
                    }
                    isStart = true;
                }
            }
            catch (Exception)
            {
            }
            return Info;
        }

        /// <summary>
        /// Copies only the recorded bytes, because e.Buffer can be longer than BytesRecorded.
        /// </summary>
        private static void _waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            byte[] waveData = new byte[e.BytesRecorded];
            Array.Copy(e.Buffer, waveData, e.BytesRecorded);
            // Timestamp in samples: at 16000 Hz the third block gets 3 * 20 * 16 = 960, and each
            // block adds 320.
            temTime = (audioCount * span) * (int)(LocalConfig.RunConfig.AudioRate / 1000);
            AudioDataModel audioDataModel = new AudioDataModel();
            audioDataModel.Data = waveData;
            // The codec tag defaults to G711_A and is switched to the matching Opus id only at
            // 16000 or 8000 Hz; other rates keep G711_A.
            audioDataModel.DataEndcodeType = DataEndcodeType.G711_A;
            if (LocalConfig.RunConfig.AudioRate == 16000)
            {
                audioDataModel.DataEndcodeType = DataEndcodeType.MCS08_AUDIO_CODECID_OPUS_16000;
            }
            if (LocalConfig.RunConfig.AudioRate == 8000)
            {
                audioDataModel.DataEndcodeType = DataEndcodeType.MCS08_AUDIO_CODECID_OPUS_8000;
            }
            audioDataModel.DataFrameType = DataFrameType.MCS8_AUDIO_DATA;
            audioDataModel.temTime = temTime;
            // Enqueue waits while the consumer holds the lock, and the consumer holds it through
            // the whole processing and sending of a block.
            lock (m_lock)
            {
                AudioDataModelDatapool.Enqueue(audioDataModel);
            }
            audioCount++;
        }

        /// <summary>
        /// Does nothing while any group is still sending audio, so capture keeps running for the
        /// remaining groups; the native instances and audioCount are left unchanged.
        /// </summary>
        public static void StopAudio()
        {
            try
            {
                var MediaGroupEx1 = MediaGroupDatapool.GetSendAudioModelList();
                if (MediaGroupEx1 == null || MediaGroupEx1.Count <= 0)
                {
                    if (DataBackTrhread != null)
                    {
                        // Abort is the only way the consumer loop ends, because the loop has no
                        // exit condition.
                        DataBackTrhread.Abort();
                        DataBackTrhread = null;
                    }
                    isStart = false;
                    Task task = new Task(() =>
                    {
                        if (_waveIn != null)
                        {
                            // Unsubscribing before StopRecording keeps callbacks that arrive
                            // during shutdown from enqueuing more blocks.
                            _waveIn.DataAvailable -= _waveIn_DataAvailable;
                            _waveIn.StopRecording();
                            _waveIn = null;
                        }
                    });
                    task.Start();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 采集数据后处理，为后面预留，之间需要一个task中处理，
        /// 目前直接调用SDK
        /// </summary>
        public static void DoAudioDataModelBack()
        {
            // Each pass takes one block under the lock, processes and sends it, and loops again at
            // once; only an empty queue or an exception leads to the 10 ms sleep.
            while (true)
            {
                try
                {
                    AudioDataModel AudioDataModelEx = null;
                    lock (m_lock)
                    {
                        int current = AudioDataModelDatapool.Count();
                        if (current > 0)
                        {
                            AudioDataModelEx = AudioDataModelDatapool.Dequeue();
                        }
                        if (current == 0)
                        {
                            // Nothing queued: leave the lock and wait at the end of the loop.
                            AudioDataModelEx = null;
                        }
                        if (AudioDataModelEx != null && AudioDataModelEx.Data.Length != 0)
                        {
                            if (AudioDataModelEx.Data != null && AudioDataModelEx.Data.Length != 0)
                            {
                                // data begins as the captured block itself, since the new array is
                                // replaced at once; a stage's output replaces data only when that
                                // stage produced a result.
                                int byteLen = AudioDataModelEx.Data.Length;
                                byte[] data = new byte[byteLen];
                                data = AudioDataModelEx.Data;
                                // data_out receives both the gain-controlled reference and the
                                // noise-reduced block, so it is sized to the captured block.
                                byte[] data_out = new byte[AudioDataModelEx.Data.Length];
                                int out_len = 0;

                                #region 开始AEC音频回声抵消
                                // Echo cancellation and noise reduction both run only when echo
                                // cancellation is enabled and the player holds recent output;
                                // otherwise the raw capture is sent.
                                if (LocalConfig.RunConfig.isAudioProcACE && PcmPlayer.LastPlayDataModel.Count > 0)
                                {
                                    //AEC处理
                                    if (LocalConfig.RunConfig.AudioEncode == "opus")
                                    {
                                        // With Opus, the reference is the oldest played frame that
                                        // is more than 40 and at most 140 ms old; frames aged 30,
                                        // 60 and 120 ms leave 60 and 120, and the 120 ms frame is
                                        // used.
                                        var filterPlayDataModelList = PcmPlayer.GetPlayDataModelList();
                                        //获取符合当前时间(40,140ms]的数据
                                        filterPlayDataModelList = filterPlayDataModelList
                                            .Where(m => (DateTime.Now - m.LatInserTime).TotalMilliseconds > 40 && (DateTime.Now - m.LatInserTime).TotalMilliseconds <= 140).OrderBy(m => m.LatInserTime).ToList();
                                        if (filterPlayDataModelList.Count > 0)
                                        {
                                            int length = 0;
                                            Byte[] tempData = new Byte[byteLen];
                                            Byte[] playData = filterPlayDataModelList[0].LastPlayData;
                                            //AEC处理 start
                                            mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputData(mcs8_audio_processAGC_Handle, playData, playData.Length, data_out, byteLen, ref out_len);
                                            if (out_len > 0)
                                            {
                                                playData = data_out;
                                            }
                                            // Reference and capture are both passed as byteLen
                                            // bytes; the cancelled output replaces data only if
                                            // exactly byteLen bytes came back.
                                            mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputDataAec(mcs8_audio_processAEC_Handle, playData, byteLen, data, byteLen, tempData, tempData.Length, ref length);
                                            if (length == byteLen)
                                            {
                                                data = tempData;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var filterPlayDataModelList = PcmPlayer.GetPlayDataModelList();
                                        if (filterPlayDataModelList.Count > 0)
                                        {
                                            //AEC处理
                                            int playDataByteLen = filterPlayDataModelList[0].LastPlayData.Length;
                                            // For other codecs the window runs from 40 ms
                                            // inclusive to 80 ms exclusive.
                                            filterPlayDataModelList = filterPlayDataModelList
                                            .Where(m => (DateTime.Now - m.LatInserTime).TotalMilliseconds < 80 && (DateTime.Now - m.LatInserTime).TotalMilliseconds >= 40).OrderBy(m => m.LatInserTime).ToList();
                                            if (filterPlayDataModelList.Count > 0)
                                            {
                                                int length = 0;
                                                Byte[] tempData = new Byte[byteLen];
                                                Byte[] playData = filterPlayDataModelList[0].LastPlayData;
                                                // A reference longer than the capture is cut to its
                                                // last byteLen bytes: 1280 played bytes against a
                                                // 640-byte block keeps bytes 640 to 1279.
                                                if (playDataByteLen > byteLen)
                                                {
                                                    Byte[] cutCacheData = new Byte[byteLen];
                                                    Array.Copy(playData, playDataByteLen - byteLen, cutCacheData, 0, byteLen);
                                                    playData = cutCacheData;
                                                }
                                                //AEC处理 start
                                                mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputData(mcs8_audio_processAGC_Handle, playData, playData.Length, data_out, byteLen, ref out_len);
                                                if (out_len > 0)
                                                {
                                                    playData = data_out;
                                                }
                                                mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputDataAec(mcs8_audio_processAEC_Handle, playData, byteLen, data, byteLen, tempData, tempData.Length, ref length);
                                                if (length == byteLen)
                                                {
                                                    data = tempData;
                                                }
                                            }
                                        }
                                    }
                                    //音频处理降噪
                                    if (LocalConfig.RunConfig.isAudioProcMicRN)
                                    {
                                        // Noise reduction takes the block as it is after echo
                                        // cancellation; this call overwrites data_out, whose
                                        // gain-controlled reference was needed only by the echo
                                        // call.
                                        mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputData(mcs8_audio_process_Handle, data, data.Length, data_out, byteLen, ref out_len);
                                        if (out_len > 0)
                                        {
                                            data = data_out;
                                        }
                                    }
                                }
                                #endregion

                                // The group list is read again for every block, so groups added or
                                // removed after start begin or stop receiving audio without a
                                // restart.
                                var MediaGroupExList = MediaGroupDatapool.GetSendAudioModelList();
                                if (MediaGroupExList != null && MediaGroupExList.Count > 0)
                                {
                                    // With PCMA the block is A-law encoded once, and the same
                                    // bytes go to every group; other settings pass the processed
                                    // PCM on unchanged.
                                    if (LocalConfig.RunConfig.AudioEncode == "PCMA")
                                    {
                                        data = ALawEncoder.PcmProcess(data);
                                    }
                                    foreach (var item in MediaGroupExList)
                                    {
                                        // Every group gets the timestamp taken at capture, not at
                                        // send time.
                                        bSDKClientHost.InputAudio(item.MediaHandle, IntPtr.Zero, data, data.Length, AudioDataModelEx.temTime);
                                    }
                                }
                            }
                            // Skipping the sleep lets a backlog be drained back to back.
                            continue;
                        }
                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(10);
            }
        }
        [DllImport("Winmm.dll")]
        static extern int waveOutSetVolume(int hwo, uint pdwVolume);
        [DllImport("Winmm.dll")]
        static extern uint waveOutGetVolume(int hwo, out uint pdwVolume);

        /// <summary>
        /// 获取扬声器音量  扬声器 SourceID = 0  麦＝1 
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentSpeakerVolume()
        {
            // Reads the first active render endpoint's level (0.0 to 1.0) as a percentage;
            // Convert.ToInt16 rounds to nearest, so 0.736 gives 74. Returns 0 when no render
            // device is active.
            int CurrentVolume = 0;
            //Microphone SourceID = 1
            //Speaker SourceID = 0
            IEnumerable<MMDevice> enumerator = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active).ToArray();
            if (enumerator.Count() > 0)
            {
                CurrentVolume = Convert.ToInt16(enumerator.ToList()[0].AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            }
            return CurrentVolume;
        }
        /// <summary>
        /// 设置扬声器音量
        /// </summary>
        /// <returns></returns>
        public static void SetCurrentSpeakerVolume(int volume)
        {
            //Microphone SourceID = 1
            //Speaker SourceID = 0
            IEnumerable<MMDevice> enumerator = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active).ToArray();
            // Only the first active render endpoint changes; 50 becomes a level of 0.5, and the
            // value is not clamped here.
            if (enumerator.Count() > 0)
            {
                enumerator.ToList()[0].AudioEndpointVolume.MasterVolumeLevelScalar = volume * 1.0F / 100;
            }

        }
        /// <summary>
        /// 获取麦克风音量
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentMicVolume()
        {
            // Uses the same scaling as the speaker getter, applied to the first active capture
            // endpoint.
            int CurrentVolume = 0;
            IEnumerable<MMDevice> enumerator = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active).ToArray();
            if (enumerator.Count() > 0)
            {
                CurrentVolume = Convert.ToInt16(enumerator.ToList()[0].AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            }
            return CurrentVolume;
        }
        /// <summary>
        /// 设置麦克风音量
        /// </summary>
        /// <returns></returns>
        public static void SetCurrentMicVolume(int volume)
        {
            IEnumerable<MMDevice> enumerator = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active).ToArray();
            if (enumerator.Count() > 0)
            {
                // Unlike the speaker setter, this sets every active capture endpoint to the same
                // level.
                foreach (var item in enumerator)
                {
                    item.AudioEndpointVolume.MasterVolumeLevelScalar = volume * 1.0F / 100;
                }
            }
        }

        #region 适用无源扬声器调节音量
        //注意统一为无源扬声器调节音量，适合需要各个声卡的扬声器单独调节的可能不适用。
        private static int volumeMinScope = 0;//音量调节最小值  闭区间[0~100]
        /// <summary>
        /// The two bounds serve only as the divisor below, 100 - 0 = 100, which maps a percentage
        /// onto 0 to 65535.
        /// </summary>
        private static int volumeMaxScope = 100;
        /// <summary>
        /// 设置音量大小。
        /// </summary>
        /// <param name="volumeSize">//音量步长0~100</param>
        public static void SetCurrentVolume(int volumeSize)
        {
            uint CurrVol = 0;
            waveOutGetVolume(0, out CurrVol);
            // Clamping the input to 0..100 first keeps the scaled value within 0 to 65535.
            if (volumeSize < 0)
            {
                volumeSize = 0;
            }
            if (volumeSize > 100)
            {
                volumeSize = 100;
            }
            // Integer arithmetic: 50 gives 65535 * 50 / 100 = 32767, and 100 gives 65535.
            uint volumeSetVal = (uint)(65535 * volumeSize / (volumeMaxScope - volumeMinScope));
            //Calculate the volume that's being set
            if (volumeSetVal < 0) //Avoid negative values
            {
                volumeSetVal = 0;
            }
            if (volumeSetVal > 65535)//Avoid over 65535
            {
                volumeSetVal = 65535;
            }
            uint NewVolumeAllChannels = volumeSetVal;
            // waveOutSetVolume takes the left level in the low word and the right level in the
            // high word, so shifting up 16 bits and OR-ing sets both channels equally: 32767
            // becomes 0x7FFF7FFF.
            uint N1 = (NewVolumeAllChannels << 16);
            uint N2 = (NewVolumeAllChannels << 16);
            waveOutSetVolume(0, N1 | NewVolumeAllChannels);
            waveOutSetVolume(0, N2 | NewVolumeAllChannels);
        }
        #endregion

        /// <summary>
        /// One captured block: a private copy of the PCM bytes, the codec tag chosen from the
        /// sample rate, and the sample-unit timestamp.
        /// </summary>
        public class AudioDataModel
        {
            public byte[] Data { get; set; }
            public DataFrameType DataFrameType { get; set; }
            public DataEndcodeType DataEndcodeType { get; set; }
            public int temTime { get; set; }
            /// <summary>
            /// Set in local time when the block object is constructed.
            /// </summary>
            public DateTime CreateTime = DateTime.Now;
        }
    }
}
