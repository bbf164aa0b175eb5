/*
 * Keeps one process-wide list of device alarm models that is loaded lazily from temp\AlarmRes.xml
 * under the startup folder and saved back on request. RunConfig returns the shared instance under
 * a lock and loads it on first use. The loader deserializes the file when present and otherwise
 * writes an empty instance to create it. UpdateLocalParaObject serializes the given instance over
 * the same file, so edits to the shared list reach disk only through that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Client.Comm.Model;

namespace Client.Comm
{
    //报警图片参数存储
    public class AlarmListRes
    {
        public List<DevAlarmModel> AlarmModelList = new List<DevAlarmModel>();
        private static AlarmListRes g_RunConfig = null;
        private static object synObjectLock = new object();

        public static AlarmListRes RunConfig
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
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = GetLocalParaByXmlFile();
                    }
                    g_RunConfig = value;
                }
            }
        }

        public static AlarmListRes GetLocalParaByXmlFile()
        {
            return GetLocalParaByXmlFile(GetLocalParaXmlFile());
        }

        /// <summary>
        /// Creates the temp folder on each call if it is absent, so the later StreamWriter does not
        /// fail with a missing directory. Unlike AlarmEvent, this path cannot be reassigned.
        /// </summary>
        public static string GetLocalParaXmlFile()
        {
            string tempPath = System.Windows.Forms.Application.StartupPath + @"\temp";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return tempPath + @"\AlarmRes.xml";
        }

        public static AlarmListRes GetLocalParaByXmlFile(string filename)
        {
            AlarmListRes devConfig = new AlarmListRes();
            FileStream fs = null;
            try
            {
                if (File.Exists(filename))
                {
                    fs = new FileStream(filename, FileMode.Open);
                    XmlSerializer xml = new XmlSerializer(typeof(AlarmListRes));
                    // devConfig changes only if deserialization succeeds. On an exception, the
                    // empty instance created above is returned after logging.
                    devConfig = (AlarmListRes)xml.Deserialize(fs);
                    fs.Close();
                    fs.Dispose();
                }
                else
                {
                    using (TextWriter sw = new StreamWriter(filename))
                    {
                        new XmlSerializer(typeof(AlarmListRes)).Serialize(sw, devConfig);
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

        public static bool UpdateLocalParaObject(AlarmListRes pObjects)
        {
            TextWriter sw = null;
            try
            {

                XmlSerializer xml = new XmlSerializer(typeof(AlarmListRes));
                sw = new StreamWriter(GetLocalParaXmlFile());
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
