/*
 * Downloads one file over HTTP on a background thread and reports progress through an event. Start
 * and Stop only bump a shared run number under a lock. The thread compares its own number with it
 * before each write, after the last read and before each report, so a stopped or replaced run
 * quits without firing anything more. oCureHttpDownModel must be set before Start, and DoDownload
 * writes SavePath, FileSize, pos and DownloadStatus back into it.
 */
using Client.Comm;
using Client.Comm.Model;
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Client.FileManage
{
    /// <summary>
    /// 下载一个平台文件(HTTP)：oCureHttpDownModel.FilePath 是文件URL，保存到 SavePath
    /// (为空时取 RunConfig.DownloadPath 下的 fileName)。进度与结果经 OnDownloadStatusBack 报告：
    /// 下载中为 wait(进度百分比、已下载字节、总字节)，完成为 success，出错为 fail。
    /// </summary>
    public class HttpDownloadManager
    {
        public HttpDownModel oCureHttpDownModel;

        /// <summary>
        /// 调用方附带的对象(UC_DownloadList 放列表行)
        /// </summary>
        public object ObjEx;

        public event Action<HttpDownloadManager, VideoEnum.DownloadStatus, double, long, long> OnDownloadStatusBack;

        /// <summary>
        /// 每次 Start/Stop 加一；下载线程发现编号变了就退出，所以 Stop 后立刻 Start 不会有两个线程写同一个文件
        /// </summary>
        private int downloadId = 0;
        private Thread downloadThread;
        private object m_lock = new object();

        public void Start()
        {
            lock (m_lock)
            {
                // The new thread gets this number; any later Start or Stop makes it stale.
                int id = ++downloadId;
                Thread prevThread = downloadThread;
                oCureHttpDownModel.DownloadStatus = VideoEnum.DownloadStatus.wait;
                downloadThread = new Thread(() =>
                {
                    // 等上一次下载的线程关闭文件
                    if (prevThread != null)
                        prevThread.Join();
                    DoDownload(id);
                });
                // Background, so a running download does not keep the process alive on exit.
                downloadThread.IsBackground = true;
                downloadThread.Start();
            }
        }

        public void Stop()
        {
            lock (m_lock)
            {
                ++downloadId;
                // Only a waiting task goes back to none; a finished success or fail status is
                // kept.
                if (oCureHttpDownModel.DownloadStatus == VideoEnum.DownloadStatus.wait)
                    oCureHttpDownModel.DownloadStatus = VideoEnum.DownloadStatus.none;
            }
        }

        private bool IsCurrent(int id)
        {
            lock (m_lock)
            {
                return id == downloadId;
            }
        }

        private void DoDownload(int id)
        {
            HttpDownModel m = oCureHttpDownModel;
            long cureSize = 0;
            long totalSize = 0;
            try
            {
                if (string.IsNullOrEmpty(m.SavePath))
                {
                    // The default path is written back into the model, so later runs save to the
                    // same file.
                    m.SavePath = Path.Combine(LocalConfig.RunConfig.DownloadPath, m.fileName);
                }
                string dir = Path.GetDirectoryName(m.SavePath);
                // A bare file name has an empty directory part; the file then goes to the working
                // directory.
                if (dir != "" && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m.FilePath);
                // Ten seconds to get a response and ten for each read on the stream. A timeout
                // lands in the catch and becomes fail.
                request.Timeout = 10000;
                request.ReadWriteTimeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = new FileStream(m.SavePath, FileMode.Create, FileAccess.Write))
                {
                    // ContentLength is -1 when the server sends no length. FileSize then keeps its
                    // old value, and progress stays 0 until success.
                    totalSize = response.ContentLength;
                    if (totalSize > 0)
                        m.FileSize = totalSize;
                    byte[] buffer = new byte[64 * 1024];
                    int lastPos = -1;
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Checked before writing, so a stopped run writes nothing more; the using
                        // blocks close the file on return.
                        if (!IsCurrent(id))
                            return;
                        fs.Write(buffer, 0, n);
                        cureSize += n;
                        double pos = totalSize > 0 ? cureSize * 100.0 / totalSize : 0;
                        m.pos = (int)pos;
                        // 进度只按千分之一报告，免得每块数据都刷新界面
                        if ((int)(pos * 10) != lastPos)
                        {
                            // Example: with 104,857,600 bytes total, each full 65,536-byte read
                            // adds 0.0625 percent, and pos*10 goes 0, 1, 1, 2, so about every
                            // other read reports. lastPos starts at -1, so the first read always
                            // reports.
                            lastPos = (int)(pos * 10);
                            FireStatus(id, VideoEnum.DownloadStatus.wait, pos, cureSize, totalSize);
                        }
                    }
                }
                if (!IsCurrent(id))
                    return;
                // On success FileSize becomes the bytes actually received, which also covers a
                // server that sent no length.
                m.FileSize = cureSize;
                m.pos = 100;
                m.DownloadStatus = VideoEnum.DownloadStatus.success;
                FireStatus(id, VideoEnum.DownloadStatus.success, 100, cureSize, cureSize);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("[HttpDownloadManager] " + m.FilePath + " : " + ex.Message);
                // Errors are always logged, but a stale run sets no status and fires no event.
                if (!IsCurrent(id))
                    return;
                m.DownloadStatus = VideoEnum.DownloadStatus.fail;
                FireStatus(id, VideoEnum.DownloadStatus.fail, 0, cureSize, totalSize);
            }
        }

        private void FireStatus(int id, VideoEnum.DownloadStatus status, double pos, long cureSize, long totalSize)
        {
            if (IsCurrent(id) && OnDownloadStatusBack != null)
            {
                // Handlers run on the download thread.
                OnDownloadStatusBack(this, status, pos, cureSize, totalSize);
            }
        }
    }
}
