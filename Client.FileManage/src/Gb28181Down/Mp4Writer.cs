/*
 * Writes a downloaded stream into an MP4 file through the native Mp4Wite functions. The network
 * side only enqueues chunks through AddVideoData and AddAudio, each queue under its own lock.
 * Start launches a thread that regroups video chunks and writes them, and a task that writes
 * audio; both poll their queues. Stop closes the file once the video queue is empty; otherwise it
 * only flags the video thread, which drains the queue and then calls Stop itself. The native
 * handle, zeroed on close, is the signal for the audio task to exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using Client.Comm;
using Client.Comm.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Client.FileManage.Gb28181Down
{
    public class Mp4Writer
    {
        /// <summary>
        /// Consumer thread running DoWriteVideo; a non-null value also makes Start do nothing.
        /// </summary>
        private Thread WriteVideoThread;
        private bool isStopping;
        /// <summary>
        /// Counts dequeued video chunks. The idle timeout applies only once this is above zero, so
        /// a download that never delivers video ends only through Stop.
        /// </summary>
        private int H264Count;
        private int AudioCount;
        private Queue<Mp4Model> ReceiveVideoList = new Queue<Mp4Model>();
        private object m_Video_lock = new object();
        private Queue<Mp4Model> ReceiveAudioList = new Queue<Mp4Model>();
        private object m_Audio_lock = new object();
        /// <summary>
        /// Time the last video chunk was dequeued, used by the idle timeout in DoWriteVideo.
        /// </summary>
        private DateTime lastReceiveTime = DateTime.Now;
        private long prevAudioTemTime = 0;  //audio的时间戳超级大，只能加录入长度计算
        public IntPtr LocalRecordHadle = IntPtr.Zero; //录像播放句柄---录像下载使用
        /// <summary>
        /// 当前录像文件完整路径
        /// </summary> 
        public string recordFilePath = "";

        public class Mp4Model
        {
            public byte[] data
            {
                get;
                set;
            }
            public int nFrameType
            {
                get;
                set;
            }
            public long timestamp
            {
                get;
                set;
            }
        }

        public delegate void DownLoadStatusDelegate(DownLoadFile.DownloadStatus mDownloadStatus);
        public event DownLoadStatusDelegate OnDownLoadStatus;
        /// <summary>
        /// If LIB_MP4_Create returns zero, nothing is configured and recordFilePath stays empty.
        /// Otherwise the H264 video settings and the PCMA audio settings are applied with the fixed
        /// values passed here.
        /// </summary>
        public Mp4Writer(string outPath)
        {
            LocalRecordHadle = Mp4Wite.LIB_MP4_Create(outPath, 0);
            if (LocalRecordHadle!=IntPtr.Zero)
            {
                Mp4Wite.LIB_MP4_SetVideoInfoEx(LocalRecordHadle, 90000, 25, 1920, 1080, "H264");
                Mp4Wite.LIB_MP4_SetAudioInfoEx(LocalRecordHadle, 8000, 1, 8000, Mp4Wite.AudioType.PCMA);
                Mp4Wite.LIB_MP4_SetInputAudioType(LocalRecordHadle, 3);
                recordFilePath = outPath;
            }
        }
        // < 添加视频数据
        public void AddVideoData(Mp4Model oMp4Model)
        {
            lock (m_Video_lock)
            {
                ReceiveVideoList.Enqueue(oMp4Model);
            }
        }

        // < 添加音频数据
        public void AddAudio(Mp4Model oMp4Model)
        {
            lock (m_Audio_lock)
            {
                ReceiveAudioList.Enqueue(oMp4Model);
            }
        }

        // < 启动下载
        public void Start()
        {
            // Runs only if the video thread does not exist yet; isStopping is cleared before
            // either consumer starts so neither exits at once.
            if (WriteVideoThread == null)
            {
                isStopping = false;
                this.WriteVideoThread = new Thread(this.DoWriteVideo);
                this.WriteVideoThread.Start();
                // The audio loop runs as a task and exits once Stop has set isStopping and closed
                // the file.
                new Task(this.DoWriteAudio).Start();
            }
        }
        // < 停止下载
        public void Stop()
        {
            // May run several times: from DownLoadFile.Stop, from the socket close handler, and
            // from the video thread itself. The handle is copied and zeroed before closing, so a
            // later call does not close it twice and DoWriteAudio sees zero and exits.
            // NoDataReceive is raised on every call that finds the queue empty.
            int vCnt = 0;
            lock (m_Video_lock)
            {
                vCnt = ReceiveVideoList.Count;
            }
            if (vCnt <= 0)
            {
                isStopping = true;
                if (LocalRecordHadle != IntPtr.Zero)
                {
                    var h = LocalRecordHadle;
                    LocalRecordHadle = IntPtr.Zero;
                    Mp4Wite.LIB_MP4_CloseFile(h);
                }
                if (this.OnDownLoadStatus != null)
                {
                    OnDownLoadStatus(DownLoadFile.DownloadStatus.NoDataReceive);
                }
                if (WriteVideoThread != null)
                {
                    WriteVideoThread.Abort();
                    WriteVideoThread = null;
                }
            }
            else
            {
                // With chunks still queued, only the flag is set. DoWriteVideo keeps writing, and
                // once the queue is empty it calls Stop again, which then takes the closing
                // branch.
                isStopping = true;
            }
        }
        /// <summary>
        /// A chunk that starts with the 00 00 00 01 start code begins a new group; the chunks
        /// gathered since the previous start code are joined and written as type 1 with the first
        /// chunk's timestamp. For example, chunks A (start), B, C (start) write A+B when C arrives
        /// and keep C as the new group.
        /// </summary>
        private void DoWriteVideo()
        {
            List<Mp4Model> mList = new List<Mp4Model>();

            while (true)
            {
                try
                {
                    Mp4Model m = null;
                    int cnt = 0;
                    lock
                        (m_Video_lock)
                    {
                        cnt = ReceiveVideoList.Count;
                    }

                    if (cnt == 0)
                    {
                        if (isStopping || (H264Count > 0 && (DateTime.Now - lastReceiveTime).TotalSeconds > 30) )
                        {
                            // Without Stop, exit needs 60 s of silence, so between 30 and 60 s the
                            // loop keeps polling; a later frame resets the clock.
                            if (isStopping || (DateTime.Now - lastReceiveTime).TotalSeconds > 60)
                            {
                                // Stop runs on a separate task because it aborts WriteVideoThread,
                                // which is the thread running this loop; the loop then breaks on
                                // its own.
                                _ = Task.Factory.StartNew(() =>
                                {
                                    Stop();
                                });

                                break;
                            }
                        }
                        Thread.Sleep(100);
                        continue;
                    }
                    lock
                    (m_Video_lock)
                    {
                        m = ReceiveVideoList.Dequeue();
                    }

                    lastReceiveTime = DateTime.Now;
                    H264Count += 1;
                    // A chunk shorter than four bytes throws here, and the empty catch drops it.
                    if (m.data[0] == 0 && m.data[1] == 0 && m.data[2] == 0 && m.data[3] == 1)
                    {
                        if (mList.Count > 0)
                        {
                            List<byte> bytelst = new List<byte>();
                            foreach (Mp4Model l in mList)
                            {
                                bytelst.AddRange(l.data);
                            }
                            var timestamp = mList[0].timestamp;
                            byte[] a = bytelst.ToArray();
                            Mp4Wite.LIB_MP4_WriteFile(LocalRecordHadle, 1, bytelst.ToArray(), a.Length, timestamp);
                            mList.Clear();
                            mList.Add(m);
                        }
                        else
                        {
                            mList.Add(m);
                        }
                    }
                    else
                    {
                        // Chunks that arrive before the first start code are discarded, since
                        // there is no group to join them to.
                        if (mList.Count > 0)
                        {
                            mList.Add(m);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Writes audio chunks in arrival order as type 2. The received timestamp is ignored and
        /// replaced by the running total of bytes, so chunks of 320, 320 and 160 bytes get 320, 640
        /// and 800.
        /// </summary>
        private void DoWriteAudio()
        {
            while (true)
            {
                try
                {
                    // Leaves only after Stop has both set the flag and zeroed the handle; chunks
                    // still queued at that point are not written.
                    if (isStopping && LocalRecordHadle == IntPtr.Zero)
                    {
                        break;
                    }
                    Mp4Model m = null;
                    int cnt = 0;
                    lock
                    (m_Audio_lock)
                    {
                        cnt = ReceiveAudioList.Count;
                    }
                    if (cnt == 0)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    lock
                    (m_Audio_lock)
                    {
                        m = ReceiveAudioList.Dequeue();
                    }
                    if (m != null)
                    {
                        long tem = prevAudioTemTime + m.data.Length;
                        // Once the handle is zero, a dequeued chunk is dropped and the byte clock
                        // does not advance.
                        if (LocalRecordHadle != IntPtr.Zero)
                        {
                            Console.WriteLine("-----------------------------Mp4Wite.LIB_MP4_WriteFile- data length:" + m.data.Length + ",----temTime:" + tem);
                            Mp4Wite.LIB_MP4_WriteFile(LocalRecordHadle, 2, m.data, m.data.Length, tem);
                            prevAudioTemTime = tem;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // The loop pauses 4 ms after every pass, including passes that wrote a chunk, so
                // it writes at most one chunk per pass.
                Thread.Sleep(4);
            }
        }
    }
}
