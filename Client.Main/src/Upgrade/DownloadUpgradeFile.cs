/*
 * Downloads client upgrade packages one at a time on a single long-running task. Start creates
 * that task under a lock, so repeated calls never add a second consumer. Add queues a model, and
 * Run drains the queue for the life of the process. Each package is saved in an upgrade folder
 * under the program directory, named after the last segment of its URL path. Progress, completion
 * and failure are all reported through the one static event.
 */
using Client.Comm;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Client.Upgrade
{
    /// <summary>
    /// 客户端升级包下载：Start 启动下载线程（只启动一次），Add 排入一个升级包，
    /// 下载到程序目录下的 upgrade 文件夹，进度由 OnDownloadProgress 报告。
    /// </summary>
    public static class DownloadUpgradeFile
    {
        /// <summary>
        /// pos is 0..100 while downloading and at the end, -1 when the download failed.
        /// Raised on the download thread.
        /// </summary>
        public delegate void DownloadProgressDelegate(UpgradeVersionModel oModel, int pos, string filePath);
        public static event DownloadProgressDelegate OnDownloadProgress;

        private static BlockingCollection<UpgradeVersionModel> DownloadList = new BlockingCollection<UpgradeVersionModel>();
        private static Task DownloadTask;
        private static object lockObj = new object();

        public static void Start()
        {
            lock (lockObj)
            {
                if (DownloadTask != null)
                {
                    return;
                }
                DownloadTask = new Task(Run, TaskCreationOptions.LongRunning);
                DownloadTask.Start();
            }
        }

        public static void Add(UpgradeVersionModel oModel)
        {
            DownloadList.Add(oModel);
        }

        private static void Run()
        {
            // GetConsumingEnumerable blocks while the queue is empty, and the class never calls
            // CompleteAdding, so the loop never ends. Models added before Start wait in the queue
            // until the task runs.
            foreach (UpgradeVersionModel oModel in DownloadList.GetConsumingEnumerable())
            {
                // Starts empty, so a failure before the path is built reports -1 with an empty
                // filePath. An example is a url the Uri constructor rejects.
                string filePath = "";
                try
                {
                    Uri uri = new Uri(oModel.url);
                    string dir = Path.Combine(Application.StartupPath, "upgrade");
                    Directory.CreateDirectory(dir);
                    // The file name comes from the URL path alone, so two packages with the same
                    // last segment overwrite each other in the same folder.
                    filePath = Path.Combine(dir, Path.GetFileName(uri.LocalPath));
                    using (WebClient oWebClient = new WebClient())
                    {
                        oWebClient.DownloadProgressChanged += (s, e) => OnDownloadProgress?.Invoke(oModel, e.ProgressPercentage, filePath);
                        // Wait blocks this consumer, so packages download strictly one after
                        // another. A failed download surfaces from Wait as an exception and is
                        // caught below.
                        oWebClient.DownloadFileTaskAsync(uri, filePath).Wait();
                    }
                    // Raised after the wait whatever the last progress event said, so listeners
                    // can see 100 twice for one package.
                    OnDownloadProgress?.Invoke(oModel, 100, filePath);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("client upgrade download " + oModel.url + ": " + ex.Message);
                    OnDownloadProgress?.Invoke(oModel, -1, filePath);
                }
            }
        }
    }
}
