/*
 * Keeps the list of unfinished downloads in memory and saves it on disk as XML. RunConfig loads
 * the file lazily on first read. UpdateLocalParaObject writes a given list back to the file under
 * the same lock, so a load, a replace and a save never overlap.
 */
using Client.Comm;
using Client.Comm.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Client.FileManage
{
    /// <summary>
    /// 下载列表(未完成的下载)，存放在程序目录下的 DownLoadList.xml，读取与保存方式同 LocalConfig。
    /// </summary>
    public static class DownLoadList
    {
        private static DownLoadListModel g_RunConfig = null;
        private static object synObjectLock = new object();

        public static DownLoadListModel RunConfig
        {
            get
            {
                lock (synObjectLock)
                {
                    // The first read loads the file; after that the cached object is returned,
                    // even if the file changes.
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = GetLocalParaByXmlFile(GetLocalParaXmlFile());
                    }
                    return g_RunConfig;
                }
            }
            set
            {
                lock (synObjectLock)
                {
                    // Replaces the in-memory list only; nothing is written until
                    // UpdateLocalParaObject is called.
                    g_RunConfig = value;
                }
            }
        }

        public static string GetLocalParaXmlFile()
        {
            return Path.Combine(Application.StartupPath, "DownLoadList.xml");
        }

        /// <summary>
        /// 文件不存在或读取出错时返回空列表
        /// </summary>
        public static DownLoadListModel GetLocalParaByXmlFile(string filename)
        {
            // Starts empty so a missing file yields an empty list rather than null.
            DownLoadListModel runConfig = new DownLoadListModel();
            try
            {
                if (File.Exists(filename))
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer xml = new XmlSerializer(typeof(DownLoadListModel));
                        runConfig = (DownLoadListModel)xml.Deserialize(fs);
                    }
                }
            }
            catch (Exception ex)
            {
                // A corrupt file is logged and skipped, the empty list is returned, and the next
                // save overwrites the file.
                LogManager.WriteErrorLog("Read DownLoadList xml file error!" + ex.ToString());
            }
            return runConfig;
        }

        public static bool UpdateLocalParaObject(DownLoadListModel runConfig)
        {
            // 下载任务在各自的线程里保存，写文件要排队
            lock (synObjectLock)
            {
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(DownLoadListModel));
                    // StreamWriter creates the file or overwrites all of it.
                    using (TextWriter sw = new StreamWriter(GetLocalParaXmlFile()))
                    {
                        // Only the file is written; RunConfig keeps whatever object it already
                        // held.
                        xml.Serialize(sw, runConfig);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("Update DownLoadList xml file error!" + ex.ToString());
                    // false tells the caller the list was not saved; the error is already logged.
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// DownLoadList.RunConfig 的内容
    /// </summary>
    public class DownLoadListModel
    {
        /// <summary>
        /// Initialised so the list of a fresh model is never null.
        /// </summary>
        public List<HttpDownModel> DownloadModelList = new List<HttpDownModel>();
    }
}
