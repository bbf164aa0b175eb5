/*
 * Builds the client's local alarm catalogue and saves it as XML next to the application. The
 * catalogue is a fixed set of alarm folders, each holding alarm entries with a key, a localized
 * display name and an order index. Display names come from GetNameFromAlarmKey, which maps a
 * folder or alarm key to a language text id through LanguageParse. A single shared instance is
 * reached through RunConfig, which loads the XML file on first access under a lock, creating the
 * file from an empty instance when it is absent. Init fills this instance's list, copies it onto
 * that shared instance and writes the shared instance back with UpdateLocalParaObject. After a
 * successful write, the file holds the catalogue built in code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Client.Comm.Model;
using Client.Comm.Language;


namespace Client.Comm
{
    /// <summary>
    /// XmlSerializer reads and writes the class as a whole, so its public instance field
    /// oLocalAlarmList is what the file stores; the static RunConfig, lock and path members are not
    /// part of the XML.
    /// </summary>
    public class AlarmRes
    {
        /// <summary>
        /// Rebuilds every folder from scratch with new AlarmFolder objects and new lists, so a
        /// second call replaces earlier entries rather than appending to them. Names are resolved
        /// in the current language at the moment of the call and stored as text, so the stored
        /// names follow a language change only after another Init. Reading RunConfig at the end may
        /// load or create the XML file first.
        /// </summary>
        public void Init()
        {   
                // Each folder gets a FolderKey, a display name looked up by key, and an
                // OrderIndex; each entry's OrderIndex is set relative to its own folder, starting
                // at 0.
                oLocalAlarmList.SpeedAlarm = new AlarmFolder();
                oLocalAlarmList.SpeedAlarm.Name = GetNameFromAlarmKey("SpeedAlarm");
                oLocalAlarmList.SpeedAlarm.FolderKey = "SpeedAlarm";
                oLocalAlarmList.SpeedAlarm.OrderIndex = 0;
                // The folder's list is assigned before its first Add; the folders below do the
                // same, sometimes after their first entry has been created.
                oLocalAlarmList.SpeedAlarm.AlarmModelList = new List<LocalAlarmModel>();
                // Alarm is reused as a scratch variable: every entry gets a new LocalAlarmModel
                // before it is filled and added, so the entries in a list are distinct objects.
                LocalAlarmModel Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "Speed";
                Alarm.Name = GetNameFromAlarmKey("Speed");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.SpeedAlarm.AlarmModelList.Add(Alarm);
            
                oLocalAlarmList.VideoAlarm = new AlarmFolder();
                oLocalAlarmList.VideoAlarm.Name = GetNameFromAlarmKey("VideoAlarm");
                oLocalAlarmList.VideoAlarm.FolderKey = "VideoAlarm";
                oLocalAlarmList.VideoAlarm.OrderIndex = 1;

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "VideoMove";
                Alarm.Name = GetNameFromAlarmKey("VideoMove");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.VideoAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.VideoAlarm.AlarmModelList.Add(Alarm);

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "NoVideo";
                Alarm.Name = GetNameFromAlarmKey("NoVideo");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.VideoAlarm.AlarmModelList.Add(Alarm);



                // FolderKey is set before Name here, unlike the first two folders; the order does
                // not matter because Name is computed from the literal key, not from FolderKey.
                oLocalAlarmList.HDDAlarm = new AlarmFolder();
                oLocalAlarmList.HDDAlarm.FolderKey = "HDDAlarm";
                oLocalAlarmList.HDDAlarm.Name = GetNameFromAlarmKey("HDDAlarm");
                oLocalAlarmList.HDDAlarm.OrderIndex = 2;

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "NotHDD1";
                Alarm.Name = GetNameFromAlarmKey("NotHDD1");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.HDDAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.HDDAlarm.AlarmModelList.Add(Alarm);

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "NotHDD2";
                Alarm.Name = GetNameFromAlarmKey("NotHDD2");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.HDDAlarm.AlarmModelList.Add(Alarm);

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "HDDError";
                Alarm.Name = GetNameFromAlarmKey("HDDError");
                Alarm.OrderIndex = 2;
                oLocalAlarmList.HDDAlarm.AlarmModelList.Add(Alarm);

                oLocalAlarmList.FaultAlarm = new AlarmFolder();
                oLocalAlarmList.FaultAlarm.FolderKey = "FaultAlarm";
                // The name is taken straight from LanguageParse with the same text id that
                // GetNameFromAlarmKey uses for "FaultAlarm", so it matches a call with that key;
                // OptAlarm below does the same with "30039".
                oLocalAlarmList.FaultAlarm.Name = LanguageParse.GetContentByKey("30040");
                oLocalAlarmList.FaultAlarm.OrderIndex = 2;

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "GPSLocationError";
                Alarm.Name = GetNameFromAlarmKey("GPSLocationError");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.FaultAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.FaultAlarm.AlarmModelList.Add(Alarm);

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "GPSSignalError";
                Alarm.Name = GetNameFromAlarmKey("GPSSignalError");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.FaultAlarm.AlarmModelList.Add(Alarm);


                oLocalAlarmList.OptAlarm = new AlarmFolder();
                oLocalAlarmList.OptAlarm.FolderKey = "OptAlarm";
                oLocalAlarmList.OptAlarm.Name = LanguageParse.GetContentByKey("30039");
                oLocalAlarmList.OptAlarm.OrderIndex = 4;

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "Urgent";
                Alarm.Name = GetNameFromAlarmKey("Urgent");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.OptAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.OptAlarm.AlarmModelList.Add(Alarm);

                oLocalAlarmList.DeviceOlineOfflieAlarm = new AlarmFolder();
                // This key string and the case label in GetNameFromAlarmKey are spelled the same
                // way; if one changes without the other, the lookup matches no case and the folder
                // name becomes empty.
                oLocalAlarmList.DeviceOlineOfflieAlarm.FolderKey = "DeviceOnlineOffile";
                oLocalAlarmList.DeviceOlineOfflieAlarm.Name = GetNameFromAlarmKey("DeviceOnlineOffile");
                oLocalAlarmList.DeviceOlineOfflieAlarm.OrderIndex = 6;

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "DeviceOnline";
                Alarm.Name = GetNameFromAlarmKey("DeviceOnline");
                Alarm.OrderIndex = 0;
                oLocalAlarmList.DeviceOlineOfflieAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.DeviceOlineOfflieAlarm.AlarmModelList.Add(Alarm);

                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "DeviceOffline";
                Alarm.Name = GetNameFromAlarmKey("DeviceOffline");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.DeviceOlineOfflieAlarm.AlarmModelList.Add(Alarm);

                oLocalAlarmList.OtherAlarm = new AlarmFolder();
                oLocalAlarmList.OtherAlarm.FolderKey = "OtherAlarm";    
                // Two language texts are joined with no separator; GetNameFromAlarmKey builds the
                // "OtherAlarm" name the same way.
                oLocalAlarmList.OtherAlarm.Name = LanguageParse.GetContentByKey("84263") + LanguageParse.GetContentByKey("19993");
                oLocalAlarmList.OtherAlarm.OrderIndex = 6;

              
                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "TemperatureAlarm";
                Alarm.Name = GetNameFromAlarmKey("TemperatureAlarm");//通用温感报警
                Alarm.OrderIndex = 0;
                oLocalAlarmList.OtherAlarm.AlarmModelList = new List<LocalAlarmModel>();
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);
               
              
                // This entry and every later entry in this folder carry OrderIndex 1; their
                // position in AlarmModelList follows the order of the Add calls.
                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "GetTogetherAlarm";
                Alarm.Name = GetNameFromAlarmKey("GetTogetherAlarm");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);


                Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "UPSAlarm";
                Alarm.Name = GetNameFromAlarmKey("UPSAlarm");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);

                 Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "HDDHighTemperature";
                Alarm.Name = GetNameFromAlarmKey("HDDHighTemperature");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);

                  Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "DeviceLever";
                Alarm.Name = GetNameFromAlarmKey("DeviceLever");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);

                    Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "HDDSpaceError";
                Alarm.Name = GetNameFromAlarmKey("HDDSpaceError");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);

                    Alarm = new LocalAlarmModel();
                Alarm.AlarmKey = "SIMError";
                Alarm.Name = GetNameFromAlarmKey("SIMError");
                Alarm.OrderIndex = 1;
                oLocalAlarmList.OtherAlarm.AlarmModelList.Add(Alarm);

            // Reading RunConfig first loads the shared instance from the XML file if none exists
            // yet. Only this instance's alarm list is copied onto it, and the shared instance, not
            // this one, is what gets written.
            RunConfig.oLocalAlarmList = oLocalAlarmList;
            // Overwrites the file at GetLocalParaXmlFile; a failed write is only logged, and Init
            // finishes normally.
            UpdateLocalParaObject(RunConfig);
        }

        /// <summary>
        /// Public so that XmlSerializer writes and reads it as the file's content; it starts as a
        /// fresh LocalAlarmList whose folders Init assigns.
        /// </summary>
        public LocalAlarmList oLocalAlarmList = new LocalAlarmList();

        /// <summary>
        /// Maps folder keys and alarm keys to localized text by passing a fixed text id to
        /// LanguageParse.GetContentByKey. Matching is exact and case-sensitive, and a null or
        /// unknown key matches no case and returns the empty string. Several keys share one text
        /// id: "SpeedAlarm" and "Speed" both use "30035", and "GPSLocationError" and
        /// "GPSSignalError" both use "63008", so their names are identical. The switch also covers
        /// keys that Init never places in a folder, such as "StopTimeOut" and the oil keys.
        /// </summary>
        public static string GetNameFromAlarmKey(string AlarmKey)
        {
            string Name="";
            switch (AlarmKey)
            {
                case "SIMError"://卡插入异常
                    {
                        Name = LanguageParse.GetContentByKey("31159");
                        break;
                    }
                case "HDDSpaceError"://硬盘空间容量不足
                    {
                        Name = LanguageParse.GetContentByKey("40007");
                        break;
                    }
                case "DeviceLever":
                    {
                        Name = LanguageParse.GetContentByKey("31144");

                        break;
                    }

                case "SpeedAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30035");
                       
                        break;
                    }
                case "Speed":
                    {
                        Name = LanguageParse.GetContentByKey("30035");
                        
                        break;
                    }
                case "VideoAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30037");//"视频报警";
                        
                        break;
                    }
                case "StopTimeOut":
                    {
                        Name = LanguageParse.GetContentByKey("31023");
                        
                        break;
                    }
                case "VideoMove":
                    {
                        Name = LanguageParse.GetContentByKey("31024");
                        
                        break;
                    }
                case "NoVideo":
                    {
                        Name = LanguageParse.GetContentByKey("31006");
                        
                        break;
                    }
                case "HDDAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30036");
                      
                        break;
                    }
                case "NotHDD1":
                    {
                        Name = LanguageParse.GetContentByKey("30042");//存储设备未准备好
                        
                        break;
                    }
                case "NotHDD2":
                    {
                        Name = LanguageParse.GetContentByKey("30041");//无存储设备
                       
                        break;
                    }
                case "HDDError":
                    {
                        Name = LanguageParse.GetContentByKey("31012");//存储故障
                        
                        break;
                    }
                case "FaultAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30040");//故障告警
                        
                        break;
                    }
                case "GPSLocationError":
                    {
                        Name = LanguageParse.GetContentByKey("63008");
                        
                        break;
                    }
                case "GPSSignalError":
                    {
                        Name = LanguageParse.GetContentByKey("63008");
                        
                        break;
                    }
                case "OptAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30039");//操作报警
                        
                        break;
                    }
                case "Urgent":
                    {
                        Name = LanguageParse.GetContentByKey("31004");
                        
                        break;
                    }
                case "OpenDoorAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("31008");
                        
                        break;
                    }
                case "OilAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30045");
                        
                        break;
                    }
                case "AddOil":
                    {
                        Name = LanguageParse.GetContentByKey("30046");
                        
                        break;
                    }
                case "DelOil":
                    {
                        Name = LanguageParse.GetContentByKey("30047");
                        
                        break;
                    }
                case "OilError":
                    {
                        Name = LanguageParse.GetContentByKey("30051");
                        
                        break;
                    }
                case "DeviceOnlineOffile":
                    {
                        Name = LanguageParse.GetContentByKey("62005");
                        
                        break;
                    }
                case "DeviceOnline":
                    {
                        Name = LanguageParse.GetContentByKey("62003");
                        
                        break;
                    }
                case "DeviceOffline":    
                    {
                        Name = LanguageParse.GetContentByKey("62004");
                        
                        break;
                    }
                // Produces the same joined text that Init assigns to the OtherAlarm folder.
                case "OtherAlarm":    
                    {
                        Name = LanguageParse.GetContentByKey("84263") + LanguageParse.GetContentByKey("19993");
                        
                        break;
                    }

                case "TemperatureAlarm": //温感报警
                    {
                        Name = LanguageParse.GetContentByKey("30017");
                        break;
                    }
                case "DriveByNight":  //深夜行车
                    {
                        Name = LanguageParse.GetContentByKey("30048");
                        break;
                    }
                case "DriveByTired":  //驾驶疲劳
                    {
                        Name = LanguageParse.GetContentByKey("31072");
                        break;
                    }
               
                case "GetTogetherAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("30049"); //イベント集中報告
                        break;
                    }

                case "UPSAlarm":
                    {
                        Name = LanguageParse.GetContentByKey("31142");
                        break;
                    }

                case "HDDHighTemperature":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
                // The keys from here to the end of the switch appear only in this switch. Apart
                // from "AI_SAFETY_HAT", they all use text id "31143", the same id as
                // "HDDHighTemperature", so they display the same name.
                case "AI_SAFETY_HAT":
                    {
                        Name = LanguageParse.GetContentByKey("96118");
                        break;
                    }
                case "AI_CATCH_FIRE":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
                case "AI_GATHERING_PEOPLE":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
                case "FALL_ALARM":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
                case "INTRUDER_ALARM":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
                case "REFLECTIVE_CLOTHING":
                    {
                        Name = LanguageParse.GetContentByKey("31143");
                        break;
                    }
            }
            return Name;
        }


        #region LocalPara
		/// <summary>
		/// Guards creation and replacement of g_RunConfig; because it is static, one lock serves
		/// every instance and thread.
		/// </summary>
		static object synObjectLock = new object();
        /// <summary>
        /// Loads the shared configuration lazily on first read, so the first caller pays for the
        /// file read and may also create the file. Later reads return the same object; the lock
        /// covers only the field, not changes made to the returned object.
        /// </summary>
        public static AlarmRes RunConfig
        {
            get
            {
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = AlarmRes.GetLocalParaByXmlFile();
                    }
                    return AlarmRes.g_RunConfig;
                }
            }
            // The setter also loads the file when nothing is loaded yet before replacing the
            // value, so a first assignment still reads or creates the XML file; the loaded result
            // is then discarded.
            set
            {
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = AlarmRes.GetLocalParaByXmlFile();
                    }
                    AlarmRes.g_RunConfig = value;
                }
            }

        }
        /// <summary>
        /// Null until the first RunConfig access; after that it holds the one shared instance.
        /// </summary>
        private static AlarmRes g_RunConfig = null;

        /// <summary>
        /// Loads from the configurable path; reading that path also makes sure the AlarmRes
        /// directory exists.
        /// </summary>
        public static AlarmRes GetLocalParaByXmlFile()
        {
            return AlarmRes.GetLocalParaByXmlFile(AlarmRes.GetLocalParaXmlFile);
        }

      

        /// <summary>
        /// Creates the AlarmRes directory under the application's startup folder on each read if it
        /// is missing, then returns FilePath. The directory created is always this fixed one,
        /// whatever FilePath currently holds.
        /// </summary>
        public static string GetLocalParaXmlFile
        {
            get {
                string pPath = Application.StartupPath + @"\AlarmRes";

                if (!Directory.Exists(pPath))
                {
                    Directory.CreateDirectory(pPath);
                }


                return FilePath; 
            }
            // Assigning a value changes the file used by later loads and saves; an instance
            // already held in RunConfig is not reloaded.
            set { FilePath = value; }
        }
        /// <summary>
        /// Default location of the XML file, inside the directory that the getter creates.
        /// </summary>
        private static string FilePath = Application.StartupPath + @"\AlarmRes\AlarmRes_cn.xml";
        /// <summary>
        /// GetLocalParaByXmlFile
        /// </summary>
        public static AlarmRes GetLocalParaByXmlFile(string filename)
        {
            // Returned unchanged when the file is missing or reading fails, so callers get an
            // empty instance rather than null.
            AlarmRes LocalPara = new AlarmRes();
            FileStream fs = null;
            try
            {
                if (File.Exists(filename))
                {
                    // FileMode.Open only opens an existing file. If the content cannot be parsed,
                    // Deserialize throws, control goes to the catch, and the empty instance is
                    // kept.
                    fs = new FileStream(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(AlarmRes));

                    LocalPara = (AlarmRes)serializer.Deserialize(fs);

                    fs.Close();
                    fs.Dispose();
                }
                else
                {
                    // A missing file is created from the empty instance, at filename.
                    using (TextWriter sw = new StreamWriter(filename))
                    {
                        // The directory of filename must already exist; otherwise StreamWriter
                        // throws, and the error is logged by the catch below.
                        new XmlSerializer(typeof(AlarmRes)).Serialize(sw, LocalPara);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from opening, parsing or writing are logged and swallowed, and the method
                // still returns an instance.
                LogManager.WriteErrorLog("Create xml file error!" + ex.ToString());
            }
            finally
            {
                // Releases the stream when an exception skipped the Close in the try block.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
            return LocalPara;
        }




        /// <summary>
        /// UpdateLocalParaObject
        /// </summary>
        public static bool UpdateLocalParaObject(AlarmRes pObjects)
        {
            // Writes the given object over the file at GetLocalParaXmlFile, creating the file if
            // needed. The result is true on every path, so a failure, which is only logged, is not
            // visible to the caller.
            TextWriter tw = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AlarmRes));
                // Opening the writer on a path empties an existing file before anything is
                // serialized into it.
                tw = new StreamWriter(GetLocalParaXmlFile);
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
                // Releases the writer when an exception skipped the dispose in the try block.
                if (tw != null)
                {
                    tw.Dispose();
                }
            }
            return true;
        }
        #endregion

	
    }
}
