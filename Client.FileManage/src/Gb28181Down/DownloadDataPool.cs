/*
 * Keeps a process-wide, lock-guarded map from a caller-chosen string key to DownLoadFile instances
 * so other code can look them up or list them. It only holds references and never starts or stops
 * a download.
 */
using System.Collections.Generic;

namespace Client.FileManage.Gb28181Down
{
    public class DownloadDataPool
    {
        /// <summary>
        /// Shared by all callers, and every access goes through m_lock.
        /// </summary>
        static Dictionary<string, DownLoadFile> DownLoadFileList = new Dictionary<string, DownLoadFile>();
        static object m_lock = new object();

        //添加
        public static void Add(string key, DownLoadFile oDownLoadFile)
        {
            // Dictionary.Add throws ArgumentException when the key is already present.
            lock (m_lock)
            {
                DownLoadFileList.Add(key, oDownLoadFile);
            }
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        public static void Remove(string key)
        {
            lock (m_lock)
            {
                if (DownLoadFileList.ContainsKey(key))
                {
                    DownLoadFileList.Remove(key);
                }
            }
        }

        //通过设备ID查找设备
        public static DownLoadFile GetGroup(string key)
        {
            // Stays null, and is returned as null, when the key is absent.
            DownLoadFile model = null;
            lock (m_lock)
            {
                if (DownLoadFileList.ContainsKey(key))
                {
                    model = DownLoadFileList[key];
                }
            }
            return model;
        }

        //清除设备
        public static void Clear()
        {
            lock (m_lock)
            {
                DownLoadFileList.Clear();
            }
        }

        /// <summary>
        /// Copies the values into a new list under the lock, so callers can iterate the result
        /// while others add or remove entries.
        /// </summary>
        public static List<DownLoadFile> GetAllDeviceList()
        {
            List<DownLoadFile> plist = new List<DownLoadFile>();
            lock (m_lock)
            {
                var tlist = DownLoadFileList.Values;
                foreach (DownLoadFile p in tlist)
                {
                    plist.Add(p);
                }
            }
            return plist;
        }
    }
}
