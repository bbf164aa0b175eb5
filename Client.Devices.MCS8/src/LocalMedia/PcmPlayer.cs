/*
 * Plays raw PCM audio that arrives as byte chunks, using NAudio. The constructor fixes the wave
 * format and calls InitPlayer, which opens a WaveOut device fed by a BufferedWaveProvider, starts
 * a one-second byte-rate timer and creates two native audio-processing instances. InsertData
 * pushes each chunk into the buffer, optionally after passing it through the native processor, and
 * records it in a static list of the latest chunks that every player shares. Stop hands teardown
 * to a background task, and Pause switches between Stop and a fresh InitPlayer. The rate timer
 * posts the kilobytes-per-second figure as an event whenever it changes.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.SDK;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;

namespace Client.Devices.MCS8.LocalMedia
{
    public class PcmPlayer
    {
        /// <summary>
        /// Guards LastPlayDataModel. GetPlayDataModelList takes it, and so does InsertData while it
        /// already holds m_play_lock.
        /// </summary>
        private static object LastPlayDataLock = new object();
        /// <summary>
        /// Static, so it holds the last 10 chunks inserted by any player, oldest first. InsertData
        /// trims it after each add.
        /// </summary>
        public static List<PlayDataModel> LastPlayDataModel = new List<PlayDataModel>();

        /// <summary>
        /// Pairs one inserted chunk with the time it arrived. LastPlayData is the array handed to
        /// InsertData, not a copy of it.
        /// </summary>
        public class PlayDataModel
        {
            public byte[] LastPlayData;
            public DateTime LatInserTime = DateTime.Now;
        }


        /// <summary>
        /// Returns a snapshot copied under the lock, so callers can enumerate it while players keep
        /// adding chunks.
        /// </summary>
        public static List<PlayDataModel> GetPlayDataModelList()
        {
            List<PlayDataModel> Lastdata = new List<PlayDataModel>();
            lock (LastPlayDataLock)
            {
                Lastdata.AddRange(LastPlayDataModel);
            };
            return Lastdata;
        }


        Timer TotalRate;//计时器
        BufferedWaveProvider _playBuffer;//音频缓冲池
        IWavePlayer _waveOut;//音频播放组件
        /// <summary>
        /// Counts bytes received since the last timer tick. TotalRate_Tick reads it and resets it
        /// to zero.
        /// </summary>
        int TotalRateCount = 0;
        /// <summary>
        /// Holds the last kilobyte figure reported, so the same rate repeated raises no event.
        /// </summary>
        int LastTotalRate = 0;

        public string devId = "";
        public string channelId = "";
        public string sessionId = "";
        public string consumerId = "";

        /// <summary>
        /// Defaults to the admin group. PcmPlayerList.DoCloseThread closes players in that room
        /// whenever they go idle.
        /// </summary>
        public string RoomId = LocalConfig.RunConfig.AdminGroupName;

        public uint RevStreemId = 0;

        public bool isPause = false;

        /// <summary>
        /// When set, InsertData drops chunks at once, before LatInserTime is refreshed, so a player
        /// held this way ages as if idle.
        /// </summary>
        public bool gbTalkPause = false;

        public bool isTalking;

        public int Handle;

        /// <summary>
        /// Native instance used on the playback path by InsertData. Stop destroys it.
        /// </summary>
        private IntPtr mcs8_audio_process_Handle = IntPtr.Zero;
        /// <summary>
        /// Created only while still zero, so repeated InitPlayer calls reuse one instance.
        /// </summary>
        private IntPtr mcs8_audio_processAGC_Handle = IntPtr.Zero;
        /// <summary>
        /// Refreshed on each accepted chunk. PcmPlayerList.DoCloseThread stops players whose value
        /// is more than 30 seconds old.
        /// </summary>
        public DateTime LatInserTime = DateTime.Now;
        //监控播放器
        public PcmPlayer(int clockRate, int bis, int channels)
        {
            // Stores the format before InitPlayer builds the WaveFormat from these fields. For
            // example, 48000, 16 and 2 give 48000 * 2 * 2 = 192000 bytes of audio per second.
            _clockRate = clockRate;
            _bis = bis;
            _channels = channels;
            InitPlayer();
        }

        private object m_lock = new object();
        Queue<byte[]> AudioDataDatapool = new Queue<byte[]>();

        private int _clockRate = 48000;
        private int _bis = 16;
        private int _channels = 2;
        private object m_play_lock = new object();
        /// <summary>
        /// Builds a new output chain on each call, which is how Pause(false) resumes after Stop.
        /// Any exception is swallowed, and whatever parts were already assigned stay as they are.
        /// </summary>
        private void InitPlayer()
        {
            try
            {
                this._waveOut = new WaveOut(WaveCallbackInfo.FunctionCallback());
                lock (m_play_lock)
                {
                    // Assigned under the same lock that InsertData and Stop's cleanup task use
                    // around the buffer.
                    this._playBuffer = new BufferedWaveProvider(new WaveFormat(_clockRate, _bis, _channels));
                }

                this._waveOut.Init(_playBuffer);
                if (_waveOut != null)
                {
                    _waveOut.Play();
                    // The timer raises TotalRate_Tick every second on a thread-pool thread.
                    this.TotalRate = new System.Timers.Timer(1000);
                    this.TotalRate.Elapsed += TotalRate_Tick;
                    this.TotalRate.Start();
                }
                // The handle is overwritten on every call. Stop zeroes it before destroying the
                // old instance.
                mcs8_audio_process_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstance(4099, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 0);
                if (mcs8_audio_processAGC_Handle == IntPtr.Zero)
                {
                    mcs8_audio_processAGC_Handle = mcs8_audio_process.MCS8_AUDIO_PROCESS_API_CreateInstance(4097, LocalConfig.RunConfig.AudioRate, LocalConfig.RunConfig.AudioChannel, 16, 3);
                }

            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Drops queued audio without stopping the device. It does nothing once Stop's task has
        /// nulled the buffer.
        /// </summary>
        public void clearPlayBuffer()
        {
            if (_playBuffer != null)
            {
                _playBuffer.ClearBuffer();
            }
        }
        /// <summary>
        /// Each accepted chunk is counted for the rate, logged in the shared recent list and queued
        /// for playback, all under m_play_lock so it does not interleave with Stop's cleanup. After
        /// Stop's task has nulled _playBuffer, the chunk ends up in the catch and is not played.
        /// </summary>
        public void InsertData(byte[] data)
        {
            if (gbTalkPause)
            {
                return;
            }
            LatInserTime = DateTime.Now;
            try
            {
                TotalRateCount += data.Length;
                lock (m_play_lock)
                {
                    // A full buffer is emptied before adding, so the newest chunk replaces the
                    // whole backlog instead of waiting behind it.
                    if (_playBuffer != null && _playBuffer.BufferedBytes >= _playBuffer.BufferLength)
                    {
                        _playBuffer.ClearBuffer();
                    }
                    PlayDataModel oPlayDataModel = new PlayDataModel();
                    oPlayDataModel.LastPlayData = data;
                    oPlayDataModel.LatInserTime = DateTime.Now;
                    lock (LastPlayDataLock)
                    {
                        LastPlayDataModel.Add(oPlayDataModel);
                        // Keeps the shared list at 10 entries, so the 11th add removes the oldest.
                        if (LastPlayDataModel.Count > 10)
                        {
                            LastPlayDataModel.RemoveAt(0);
                        }
                    }


                    if (LocalConfig.RunConfig.isAudioProcPlayRN)
                    {
                        // The output array has the input's length. The processed result replaces
                        // data only when the native call reports a positive output length;
                        // otherwise the raw chunk is played.
                        int Buflen_play_aec = data.Length;
                        int Buflen_record_aec_out = 0;
                        byte[] AudioOutdata = new byte[data.Length];
                        mcs8_audio_process.MCS8_AUDIO_PROCESS_API_InputData(mcs8_audio_process_Handle, data, data.Length, AudioOutdata, Buflen_play_aec, ref Buflen_record_aec_out);
                        if (Buflen_record_aec_out > 0)
                        {
                            data = AudioOutdata;
                        }
                    }
                    _playBuffer.AddSamples(data, 0, data.Length);
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// true tears the player down through Stop, and false rebuilds it with InitPlayer. The
        /// parameter shadows the isPause field, which is not changed here.
        /// </summary>
        public void Pause(bool isPause)
        {
            if (isPause)
            {
                Stop();
            }
            else
            {
                InitPlayer();
            }
        }
        //停止播放
        public void Stop()
        {

            try
            {
                // The current objects are captured first, so the deferred task cleans up these
                // instances even if InitPlayer replaces the fields in the meantime.
                var playBuffer = this._playBuffer;
                var waveOut = this._waveOut;
                var totalRate = this.TotalRate;
                IntPtr tempHandle;
                lock (m_play_lock)
                {
                    // The process handle is zeroed at once under the lock, so a later InitPlayer
                    // creates a new instance and the task destroys only the old one.
                    tempHandle = mcs8_audio_process_Handle; mcs8_audio_process_Handle = IntPtr.Zero;
                }
                Task oT = new Task(() =>
                {
                    lock (m_play_lock)
                    {
                        if (playBuffer != null)
                        {
                            playBuffer.ClearBuffer();
                            // The field is nulled only if it still points at the captured buffer,
                            // which leaves a buffer created by a later InitPlayer in place.
                            if (this._playBuffer == playBuffer)
                            {
                                this._playBuffer = null;
                            }
                        }
                        if (tempHandle != IntPtr.Zero)
                        {
                            mcs8_audio_process.MCS8_AUDIO_PROCESS_API_Destroy(tempHandle);
                        }
                    }
                    if (waveOut != null)
                    {
                        waveOut.Stop();
                        if (this._waveOut == waveOut)
                        {
                            this._waveOut = null;
                        }
                    }
                    if (totalRate != null)
                    {
                        totalRate.Stop();
                    }
                });
                // Stop returns before teardown is done; the device is stopped on the task's
                // thread.
                oT.Start();
            }
            catch (Exception e)
            {
            }

        }

        //1秒统计一次流量
        private void TotalRate_Tick(object sender, EventArgs e)
        {
            // Reads and resets the counter on each tick. For example, 192000 bytes in one second
            // gives 192000 / 1024 = 187 by integer division.
            int LastTemp = TotalRateCount; TotalRateCount = 0;
            LastTemp = LastTemp / 1024;
            // Only a changed rate is posted, as an event carrying the figure in ModelEx and this
            // player's device id.
            if (LastTemp != LastTotalRate)
            {
                LastTotalRate = LastTemp;
                EventCallBackModel oEventCallBackModel = new EventCallBackModel();
                oEventCallBackModel.bEventCallBackModelType = VideoEnum.EventCallBackModelType.EventCallBackGB28181;
                oEventCallBackModel.ErrorInfo = VideoEnum.ErrorInfo.MediaPlaying_TotalRate;
                oEventCallBackModel.ModelEx = LastTemp;
                oEventCallBackModel.GPSVehicleModel = new GPSVehicleModel();
                oEventCallBackModel.GPSVehicleModel.Ex = null;
                oEventCallBackModel.GPSVehicleModel.DeviceId = this.devId;
                EventCallBackModelDataPool.Enqueue(oEventCallBackModel);
            }

        }
    }
}
