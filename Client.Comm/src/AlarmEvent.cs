/*
 * Keeps one process-wide list of alarm events that is loaded lazily from an XML file under the
 * application's startup folder and written back on request. The RunConfig property holds the
 * shared instance under a lock. Its first use calls the loader, which deserializes the file if it
 * exists or otherwise writes an empty instance, so the file exists from then on.
 * UpdateLocalParaObject serializes whatever instance it is given to the same path, so a change to
 * the shared list reaches disk only when the caller passes it there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Client.Comm.Model;

namespace Client.Comm
{
    //报警事件存储
    public class AlarmEvent
    {
        public List<AlarmEventModel> AlarmEventList = new List<AlarmEventModel>(); //终端报警参数
        private static AlarmEvent g_RunConfig = null;
        private static object synObjectLock = new object();
        /// <summary>
        /// Default file path. The GetLocalParaXmlFile setter can replace it, but the directory its
        /// getter creates stays the fixed AlarmEvent folder.
        /// </summary>
        private static string FilePath = Application.StartupPath + "\\AlarmEvent" + @"\AlarmEvent.xml";
        public static AlarmEvent RunConfig
        {
            get
            {
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = GetLocalParaByXmlFile();
                    }
                }
                return g_RunConfig;
            }
            set
            {
                lock (synObjectLock)
                {
                    // Loading before replacing means the XML file is created on disk even when the
                    // first access is an assignment.
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = GetLocalParaByXmlFile();
                    }
                    g_RunConfig = value;
                }
            }
        }

        public static AlarmEvent GetLocalParaByXmlFile()
        {
            return GetLocalParaByXmlFile(GetLocalParaXmlFile);
        }

        public static string GetLocalParaXmlFile
        {
            get
            {
                string tempPath = System.Windows.Forms.Application.StartupPath + @"\AlarmEvent";
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                return FilePath;
            }
            set { FilePath = value; }
        }

        public static AlarmEvent GetLocalParaByXmlFile(string filename)
        {
            // An empty instance is the fallback: devConfig is replaced only when deserialization
            // succeeds, so after a logged exception this empty object is returned.
            AlarmEvent devConfig = new AlarmEvent();
            FileStream fs = null;
            try
            {
                if (File.Exists(filename))
                {
                    fs = new FileStream(filename, FileMode.Open);
                    XmlSerializer xml = new XmlSerializer(typeof(AlarmEvent));
                    devConfig = (AlarmEvent)xml.Deserialize(fs);
                    fs.Close();
                    fs.Dispose();
                }
                else
                {
                    using (TextWriter sw = new StreamWriter(filename))
                    {
                        new XmlSerializer(typeof(AlarmEvent)).Serialize(sw, devConfig);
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

            return devConfig;
        }

        /// <summary>
        /// Overwrites the whole file with pObjects. Exceptions are logged rather than thrown, and
        /// the method returns true in either case.
        /// </summary>
        public static bool UpdateLocalParaObject(AlarmEvent pObjects)
        {
            TextWriter sw = null;
            try
            {

                XmlSerializer xml = new XmlSerializer(typeof(AlarmEvent));
                sw = new StreamWriter(GetLocalParaXmlFile);
                xml.Serialize(sw, pObjects);
                sw.Close();
                sw.Dispose();

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Update xml file error!" + ex.ToString());
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }

            return true;
        }
    }
}
