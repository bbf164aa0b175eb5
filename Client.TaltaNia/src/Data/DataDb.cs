/*
 * Keeps an in-memory list of FileModel records that the Db property loads from XML on first
 * access, and Save rewrites that XML in full after each change. Every public method takes the same
 * static lock before touching the list, so calls from different threads run one at a time. Save
 * runs only inside that lock. If loading fails, the error is logged and the list starts empty. If
 * saving fails, the error is logged and the in-memory list is kept, so memory and disk can then
 * differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Client.Comm;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;

namespace Client.Data
{
    /// <summary>
    /// Local upload queue: every file copied from a docked camera, with its upload status, kept in
    /// res\UploadFile.xml beside the program (loaded once, written on every change).
    /// Mp4FilePath is the key; pages count from 1.
    /// </summary>
    public class DataDb
    {
        /// <summary>
        /// XmlSerializer writes and reads this public field as the content of the file.
        /// </summary>
        public List<FileModel> FileModelList = new List<FileModel>();

        /// <summary>
        /// Stays null until Db is first read; once set, the file is not read again.
        /// </summary>
        private static DataDb g_DataDb = null;
        private static object synObjectLock = new object();

        public static string GetXmlFile()
        {
            // The folder is created here so that the StreamWriter in Save can open the file; this
            // runs on every load and every save.
            string pPath = Path.Combine(Application.StartupPath, "res");
            if (!Directory.Exists(pPath))
            {
                Directory.CreateDirectory(pPath);
            }
            return Path.Combine(pPath, "UploadFile.xml");
        }

        private static List<FileModel> Db
        {
            get
            {
                if (g_DataDb == null)
                {
                    // Assigned before the read, so a missing or unreadable file still leaves a
                    // non-null empty instance rather than failing on every later access.
                    g_DataDb = new DataDb();
                    try
                    {
                        if (File.Exists(GetXmlFile()))
                        {
                            using (FileStream fs = new FileStream(GetXmlFile(), FileMode.Open))
                            {
                                // If Deserialize throws, this assignment never happens and the
                                // empty instance stays; the next Save then writes that empty list
                                // over the file.
                                g_DataDb = (DataDb)new XmlSerializer(typeof(DataDb)).Deserialize(fs);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("Read upload db error!" + ex.ToString());
                    }
                }
                return g_DataDb.FileModelList;
            }
        }

        private static void Save()
        {
            try
            {
                // StreamWriter truncates and rewrites the whole file. g_DataDb is already set
                // here, because each caller reads Db before calling Save.
                using (TextWriter tw = new StreamWriter(GetXmlFile()))
                {
                    new XmlSerializer(typeof(DataDb)).Serialize(tw, g_DataDb);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Update upload db error!" + ex.ToString());
            }
        }

        /// <summary>
        /// A file already queued under the same path is replaced. A file added without a status
        /// is queued as ParseOk, waiting for UploadFile to send it.
        /// </summary>
        public static void Add(FileModel model)
        {
            lock (synObjectLock)
            {
                if (model.UploadStatus == UploadStatus.none)
                {
                    model.UploadStatus = UploadStatus.ParseOk;
                }
                // Removing before adding keeps at most one entry per path. A replaced entry moves
                // to the end of the list, which changes the page it appears on.
                Db.RemoveAll(m => m.Mp4FilePath == model.Mp4FilePath);
                Db.Add(model);
                Save();
            }
        }

        public static void Delete(string mp4FilePath)
        {
            lock (synObjectLock)
            {
                // An unknown path changes nothing and causes no write.
                if (Db.RemoveAll(m => m.Mp4FilePath == mp4FilePath) > 0)
                {
                    Save();
                }
            }
        }

        public static void UpdateUpdateStatus(string mp4FilePath, UploadStatus status)
        {
            lock (synObjectLock)
            {
                foreach (FileModel m in Db.Where(m => m.Mp4FilePath == mp4FilePath))
                {
                    m.UploadStatus = status;
                }
                // Writes the file even when no entry matched the path.
                Save();
            }
        }

        public static void ClearData()
        {
            lock (synObjectLock)
            {
                Db.Clear();
                Save();
            }
        }

        /// <summary>
        /// A null status list counts every file.
        /// </summary>
        public static int Count(List<UploadStatus> uploadStatusList)
        {
            lock (synObjectLock)
            {
                return Db.Count(m => uploadStatusList == null || uploadStatusList.Contains(m.UploadStatus));
            }
        }

        public static List<FileModel> GetAllUploadFileList(List<UploadStatus> uploadStatusList, int index, int pageSize)
        {
            lock (synObjectLock)
            {
                // Pages follow list order. For example, index 2 with pageSize 10 skips 10 entries
                // and returns entries 11 to 20. Index 0 gives a negative skip, which Skip treats
                // as 0, so it returns the first page.
                return Db.Where(m => uploadStatusList == null || uploadStatusList.Contains(m.UploadStatus)).Skip((index - 1) * pageSize).Take(pageSize).ToList();
            }
        }

        /// <summary>
        /// The keyword is looked for in the file path, ignoring case; an empty keyword matches all.
        /// </summary>
        public static int CountSeach(string keywrod)
        {
            lock (synObjectLock)
            {
                return Db.Count(m => IsLike(m, keywrod));
            }
        }

        public static List<FileModel> GetAllUploadFileListByKeywork(string keywrod, int index, int pageSize)
        {
            lock (synObjectLock)
            {
                return Db.Where(m => IsLike(m, keywrod)).Skip((index - 1) * pageSize).Take(pageSize).ToList();
            }
        }

        private static bool IsLike(FileModel m, string keywrod)
        {
            // A null path is treated as empty, so it matches only an empty keyword.
            return string.IsNullOrEmpty(keywrod) || (m.Mp4FilePath ?? "").IndexOf(keywrod, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
