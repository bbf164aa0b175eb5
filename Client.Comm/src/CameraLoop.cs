/*
 * Saves the client's camera loop list as XML in a res folder under the startup directory. A
 * lock-guarded RunConfig loads the file on first access and creates it from an empty instance when
 * it is absent, and UpdateLocalParaObject writes an instance back. The file path is fixed and is
 * built by GetLocalParaXmlFile, which also creates the folder.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Client.Comm.Model;

namespace Client.Comm
{
    public class CameraLoop
    {
        /// <summary>
        /// The only serialized content; it starts empty, which is what a newly created file holds.
        /// </summary>
        public List<VideoLoopModel> VideoLoopModelList = new List<VideoLoopModel>();

        /// <summary>
        /// The first read or write loads the file under the lock. The setter then replaces the
        /// loaded instance with the given one without saving it.
        /// </summary>
        public static CameraLoop RunConfig
        {
            get
            {
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        //获取默认设置
                        g_RunConfig = CameraLoop.GetLocalParaByXmlFile();
                    }
                    return CameraLoop.g_RunConfig;
                }
            }
            set
            {
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = CameraLoop.GetLocalParaByXmlFile();
                    }
                    CameraLoop.g_RunConfig = value;
                }
            }

        }
        private static CameraLoop g_RunConfig = null;
        private static object synObjectLock = new object();

        public static CameraLoop GetLocalParaByXmlFile()
        {
            return CameraLoop.GetLocalParaByXmlFile(CameraLoop.GetLocalParaXmlFile());
        }
        /// <summary>
        /// Creates the res folder on each call when it is missing and returns the fixed file path
        /// inside it.
        /// </summary>
        public static string GetLocalParaXmlFile()
        {
            string pPath = Application.StartupPath + @"\res";

            if (!Directory.Exists(pPath))
            {
                Directory.CreateDirectory(pPath);
            }
            return pPath + "\\CameraLoop.xml";
        }

        public static CameraLoop GetLocalParaByXmlFile(string filename)
        {
            // Returned when the file is missing or cannot be read, so callers never receive null.
            CameraLoop LocalPara = new CameraLoop();
            FileStream fs = null;
            try
            {
                if (File.Exists(filename))
                {
                    fs = new FileStream(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(CameraLoop));

                    LocalPara = (CameraLoop)serializer.Deserialize(fs);

                    fs.Close();
                    fs.Dispose();
                }
                else
                {
                    // A missing file is written from the empty instance, so the next start finds
                    // an empty list on disk.
                    using (TextWriter sw = new StreamWriter(filename))
                    {
                        new XmlSerializer(typeof(CameraLoop)).Serialize(sw, LocalPara);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Create xml file error!" + ex.ToString());
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
            return LocalPara;
        }

        /// <summary>
        /// Overwrites the file with the given object; failures are logged, and true is still
        /// returned.
        /// </summary>
        public static bool UpdateLocalParaObject(CameraLoop pObjects)
        {
            TextWriter tw = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CameraLoop));
                tw = new StreamWriter(GetLocalParaXmlFile());
                serializer.Serialize(tw, pObjects);
                tw.Close();
                tw.Dispose();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Update xml file error!" + ex.ToString());
            }
            finally
            {
                if (tw != null)
                {
                    tw.Dispose();
                }
            }
            return true;
        }
    }
}
