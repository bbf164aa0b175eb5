/*
 * Keeps one shared RunConfigModel, loaded lazily through XmlSerializer from LocalConfig.xml beside
 * the executable, and saves it back on request. The RunConfig property loads the file on its first
 * get. Its setter only swaps the in-memory object, so changes reach disk only through
 * UpdateLocalParaObject. Load and save both catch every exception, log it, and fall back to
 * defaults or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Client.Comm.Model;

namespace Client.Comm
{
    /// <summary>
    /// 本地运行参数，存放在程序目录下的 LocalConfig.xml，读取与保存方式同 AlarmListRes/CameraLoop。
    /// </summary>
    public static class LocalConfig
    {
        private static RunConfigModel g_RunConfig = null;
        private static object synObjectLock = new object();

        public static RunConfigModel RunConfig
        {
            get
            {
                // The lock makes concurrent first reads load the file only once. It does not guard
                // the fields of the returned object, which all callers share.
                lock (synObjectLock)
                {
                    if (g_RunConfig == null)
                    {
                        g_RunConfig = GetLocalParaByXmlFile();
                    }
                    return g_RunConfig;
                }
            }
            set
            {
                lock (synObjectLock)
                {
                    g_RunConfig = value;
                }
            }
        }

        public static RunConfigModel GetLocalParaByXmlFile()
        {
            return GetLocalParaByXmlFile(GetLocalParaXmlFile());
        }

        public static string GetLocalParaXmlFile()
        {
            return Path.Combine(Application.StartupPath, "LocalConfig.xml");
        }

        /// <summary>
        /// 文件不存在时以默认参数新建；读取出错时写日志并返回默认参数。
        /// </summary>
        public static RunConfigModel GetLocalParaByXmlFile(string filename)
        {
            // Created before the try so that a failed read returns this default object. Its
            // ServerIpList is then null, since only the missing-file branch fills it.
            RunConfigModel runConfig = new RunConfigModel();
            try
            {
                if (File.Exists(filename))
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer xml = new XmlSerializer(typeof(RunConfigModel));
                        // XmlSerializer builds the model with its field initializers and
                        // overwrites only the elements present in the file, so fields the file
                        // lacks keep their defaults.
                        runConfig = (RunConfigModel)xml.Deserialize(fs);
                    }
                }
                else
                {
                    //默认登录服务器
                    runConfig.ServerIpList = new List<ServerModel>();
                    // The default server is the local machine on port 7711 with an empty user
                    // name, marked as the default entry.
                    runConfig.ServerIpList.Add(new ServerModel() { IpAddress = "127.0.0.1", Port = 7711, UserName = "", isDefault = true });
                    // The result is ignored. If the write fails, it is logged and the defaults are
                    // still returned, and the next load from this file tries to write again.
                    UpdateLocalParaObject(runConfig, filename);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Read LocalConfig xml file error!" + ex.ToString());
            }
            return runConfig;
        }

        public static bool UpdateLocalParaObject(RunConfigModel runConfig)
        {
            return UpdateLocalParaObject(runConfig, GetLocalParaXmlFile());
        }

        public static bool UpdateLocalParaObject(RunConfigModel runConfig, string filename)
        {
            try
            {
                XmlSerializer xml = new XmlSerializer(typeof(RunConfigModel));
                // StreamWriter creates the file or overwrites it from the start, writing UTF-8.
                using (TextWriter sw = new StreamWriter(filename))
                {
                    xml.Serialize(sw, runConfig);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Update LocalConfig xml file error!" + ex.ToString());
                return false;
            }
        }
    }

    /// <summary>
    /// LocalConfig.RunConfig 的参数内容
    /// </summary>
    public class RunConfigModel
    {
        #region 登录与界面
        public List<ServerModel> ServerIpList;
        public bool PasswordAddSalt = false;
        public string ClientTitle = "";
        public string SuperCompanyName = "";
        public UiStyleModel oUiStyleModel;
        public bool isPwdSet = false;
        public bool isFendaVio = false;
        #endregion

        #region 文件路径
        public string DevSourcePath = "";
        public string RecordFileSavePath = "";
        public string PicSavePath = "";
        public string DownloadPath = "";
        #endregion

        #region 音频
        /// <summary>
        /// G.711 (PCMA) is defined at 8000 samples per second, which matches the AudioRate default.
        /// </summary>
        public int AudioChannel = 1;
        public int AudioRate = 8000;
        /// <summary>
        /// PCMA 或 opus
        /// </summary>
        public string AudioEncode = "PCMA";
        public bool isAudioProcPlayRN = false;
        public bool isAudioProcMicRN = false;
        public bool isAudioProcACE = false;
        #endregion

        #region 视频
        public VideoEnum.StreamType StreamType = VideoEnum.StreamType.SubStream;
        public int DefaultVideoCount = 4;
        public int VideoBuffer = 3;
        /// <summary>
        /// 1 实时优先，0 流畅优先
        /// </summary>
        public int isRealtime = 1;
        public bool isRealVideoSize = false;
        public bool isAltAlarmVideo = false;
        public int LoopTime = 10;
        public bool isLoopCloseVideo = true;
        public bool AutoRecord = false;
        /// <summary>
        /// 录像文件时长(分钟)
        /// </summary>
        public int RecordSize = 5;
        public bool isDevRecord = true;
        public bool isMeeting = true;
        public string AdminGroupName = "admin";
        #endregion

        #region 设备配置
        public string DevConfigUserName = "admin";
        public string DevConfigPassword = "admin";
        #endregion

        #region 地图
        public MapModel Map;
        public GisContentModel GisContentModel;
        public VideoEnum.MapType MapType = VideoEnum.MapType.Baidu;
        public bool IsPoiAll = false;
        #endregion

        #region 采集站
        public bool ds = false;
        public bool enableDsUsb = false;
        public int dsRows = 2;
        public int dsColums = 2;
        /// <summary>
        /// Stays null until a file supplies it, like the other list and model fields without
        /// initializers. Only ServerIpList gets a value in code, and only when no file exists.
        /// </summary>
        public List<string> dsPwdList;
        public FtpServer bFtpServer;
        public bool AutoUpload = false;
        public bool UploadedDeleteFile = false;
        public int UploadCount = 3;
        #endregion
    }
}
