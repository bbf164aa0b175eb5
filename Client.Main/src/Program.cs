/*
 * Starts the client. A process that is not running as administrator starts a copy of itself with
 * the runas verb and exits. An elevated process clears old log and temp files in the background,
 * prepares the local configuration and language texts, builds the main window chosen by the
 * command-line switch and shows the login dialog. Only after a successful login does UISync switch
 * to the main window and the message loop run on it. HTTPS certificate checks go through
 * RemoteCertificateValidate for the whole process.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Client.Main
{
    static class Program
    {
        /// <summary>
        /// Lets ClearLogs run on a thread-pool thread through BeginInvoke while start-up continues.
        /// </summary>
        private delegate void ClearLogsDelegate();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] arg)
        {
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            Application.EnableVisualStyles();
            // Membership of the current Windows identity in the Administrators role decides
            // between starting up here and relaunching elevated.
            bool isAdmin = new WindowsPrincipal(id).IsInRole(WindowsBuiltInRole.Administrator);
            if (isAdmin)
            {
                // The call does not wait for ClearLogs, which swallows its own exceptions.
                ClearLogsDelegate clearLogsDelegate = new ClearLogsDelegate(ClearLogs);
                clearLogsDelegate.BeginInvoke(null, null);
                LogManager.WriteTraceLog("start....");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                LogManager.WriteTraceLog("initConfig....");
                // Runs before any window is built, so the media paths and default sections in
                // LocalConfig.RunConfig are already filled.
                initConfig();
                LogManager.WriteTraceLog("initConfig success");
                LogManager.WriteTraceLog("new frmMain");
                LanguageParse.InitLanguage();
                LogManager.WriteTraceLog("new frmLogin");
                // The main window opened after login: -command gives the compact window, -alarmctrl the
                // siren-control window, no argument the full main window.
                Form mainForm = arg.Contains("-command") ? new frmCommand() : arg.Contains("-alarmctrl") ? new frmDevAlarmCtrl() : (Form)new frmMain();
                // The main window is created and stored before the login dialog runs, but it is
                // shown only if login succeeds.
                Utils.bfrmNewMain = mainForm;
          
                // Adds to the process-wide callback that ServicePointManager uses for TLS
                // connections. RemoteCertificateValidate rejects any certificate that has a policy
                // error.
                ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

                // Runs alongside ClearLogs and the login dialog. It deletes and recreates the temp
                // and log folders and ignores any failure so that start-up goes on.
                Task task = new Task(() =>
                {
                    try
                    {
                        string tempPath = Application.StartupPath+@"\temp";
                        // A folder that does not exist is not created here.
                        if (Directory.Exists(tempPath))
                        {
                          Directory.Delete(tempPath, true);
                          Directory.CreateDirectory(tempPath);
                        }

                        string logPath = Application.StartupPath + @"\log";
                        if (Directory.Exists(logPath))
                        {
                            Directory.Delete(logPath, true);
                            Directory.CreateDirectory(logPath);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    #region 杀掉ffmpeg进程
                    // Ends every process named ffmpeg on the machine. A process that has exited or
                    // cannot be killed is skipped.
                    Process[] arrayProcess = Process.GetProcessesByName("ffmpeg");
                    foreach (Process p in arrayProcess)
                    {
                        try
                        {
                            p.Kill();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #endregion

                });
                task.Start();
                frmLogin frmLogin = new frmLogin();
                // Modal: Main waits here until the login dialog closes.
                frmLogin.ShowDialog();
                // If the login dialog closes without isOK, Main returns without starting a message
                // loop, and the main window is never shown.
                if (frmLogin.isOK)
                {
                    LogManager.WriteTraceLog("login Ok new frmNewMain ");
                    // frmLogin took over UISync when it was built; callbacks now go to the main window.
                    UISync.Init(mainForm);
                    Application.Run(mainForm);
                }
            }
            else
            {
                // 以管理员身份启动新进程并请求权限
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                // The runas verb asks Windows to start the same executable elevated, which shows
                // the UAC prompt.
                processStartInfo.Verb = "runas";
                processStartInfo.FileName = Application.ExecutablePath;
                Process.Start(processStartInfo);

                // 关闭当前程序
                Application.Exit();
            }
        }
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // Returning false when the certificate has any policy error makes that TLS connection
            // fail.
            return error == SslPolicyErrors.None;
        }

        private static void ClearLogs()
        {
            // Deletes only the files directly inside the log and temp folders. Subfolders stay,
            // and the first failing delete stops the rest because one try covers both loops.
            try
            {
                string logsDir =Application.StartupPath+@"\log";
                if (Directory.Exists(logsDir))
                {
                    string[] oldLogsDir = Directory.GetFiles(logsDir);
                    foreach (string dir in oldLogsDir)
                    {
                        File.Delete(dir);
                    }
                }
                string filesDir = Application.StartupPath + @"\temp";
                if (Directory.Exists(filesDir))
                {
                    string[] oldFilesDir = Directory.GetFiles(filesDir);
                    foreach (var dir in oldFilesDir)
                    {
                        File.Delete(dir);
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 初始化配置文件
        /// </summary>
        private static void initConfig()
        {
            // Any exception stops the remaining steps, including UpdateLocalParaObject, and is
            // ignored.
            try
            {
                // A new root is chosen only when the saved DevSourcePath does not exist. It is the
                // first fixed drive's root plus DevSource\AllDevices; for example, root C:\ gives
                // C:\DevSource\AllDevices.
                if (!Directory.Exists(LocalConfig.RunConfig.DevSourcePath))
                {
                   string DevSourcePath= Application.StartupPath;
                    var allDrives = DriveInfo.GetDrives();
                    if (allDrives != null && allDrives.Length > 0)
                    {
                        DriveInfo fixedDrive = allDrives.Where(m => m.DriveType == DriveType.Fixed).First();
                        if (fixedDrive != null)
                        {
                            DevSourcePath = fixedDrive.RootDirectory.FullName;
                        }
                        // Plain concatenation relies on the root directory ending in a backslash.
                        DevSourcePath = DevSourcePath + @"DevSource\AllDevices";
                        LocalConfig.RunConfig.DevSourcePath = DevSourcePath;
                        if (!Directory.Exists(DevSourcePath))
                        {
                            Directory.CreateDirectory(DevSourcePath);
                        }
                    }
                }
                // Each media subfolder under DevSourcePath is created if missing and its path is
                // stored in RunConfig.
                string recordFileSavePath = LocalConfig.RunConfig.DevSourcePath+@"\mediaFiles\Record";
                if (!Directory.Exists(recordFileSavePath)) 
                {
                    Directory.CreateDirectory(recordFileSavePath);
                }
                LocalConfig.RunConfig.RecordFileSavePath = recordFileSavePath;

                string picSavePath = LocalConfig.RunConfig.DevSourcePath+@"\mediaFiles\images";
                if (!Directory.Exists(picSavePath)) 
                {
                    Directory.CreateDirectory(picSavePath);
                }
                LocalConfig.RunConfig.PicSavePath = picSavePath;

                string downloadPath = LocalConfig.RunConfig.DevSourcePath+@"\mediaFiles\download";
                if (!Directory.Exists(downloadPath)) 
                {
                    Directory.CreateDirectory(downloadPath);
                }
                LocalConfig.RunConfig.DownloadPath = downloadPath;

                // These defaults fill only sections that are missing, so saved map, GIS, FTP and
                // style settings are kept.
                if (LocalConfig.RunConfig.Map == null) 
                {
                    LocalConfig.RunConfig.Map = new MapModel();
                    LocalConfig.RunConfig.Map.centerLat = 22.54426932077957;
                    LocalConfig.RunConfig.Map.centerLng = 114.04598236083986;
                    LocalConfig.RunConfig.Map.maxZoom = 18;
                    LocalConfig.RunConfig.Map.minZoom = 3;
                    LocalConfig.RunConfig.Map.offlineMapEnable = false;
                    LocalConfig.RunConfig.Map.zoom = 13;
                }
                if (LocalConfig.RunConfig.GisContentModel == null)
                {
                    LocalConfig.RunConfig.GisContentModel = new GisContentModel();
                    LocalConfig.RunConfig.GisContentModel.LngLat = true;
                    LocalConfig.RunConfig.GisContentModel.LastGpsTime = true;
                    LocalConfig.RunConfig.GisContentModel.DeviceName = true;
                    LocalConfig.RunConfig.GisContentModel.DeviceId = true;
                }

                if (LocalConfig.RunConfig.bFtpServer == null) 
                {
                    LocalConfig.RunConfig.bFtpServer = new FtpServer();
                    LocalConfig.RunConfig.bFtpServer.Address = Utils.IpAddress;
                    LocalConfig.RunConfig.bFtpServer.Port =7708;
                    LocalConfig.RunConfig.bFtpServer.UserName = Utils.UserName;
                    LocalConfig.RunConfig.bFtpServer.Password = Utils.Password;
                    LocalConfig.RunConfig.bFtpServer.SubDir = "";
                }

                // The list is refilled when it is null or empty, not when it already holds
                // entries.
                if (LocalConfig.RunConfig.dsPwdList == null|| LocalConfig.RunConfig.dsPwdList.Count==0)
                {
                    LocalConfig.RunConfig.dsPwdList = new List<string>();
                    LocalConfig.RunConfig.dsPwdList.Add("#8888*");
                    LocalConfig.RunConfig.dsPwdList.Add("123456");
                    LocalConfig.RunConfig.dsPwdList.Add("666888");
                    LocalConfig.RunConfig.dsPwdList.Add("300813");
                }

                if (LocalConfig.RunConfig.oUiStyleModel == null) 
                {
                    LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel();
                    LocalConfig.RunConfig.oUiStyleModel.BoderColor = "#1F2B4A";
                    LocalConfig.RunConfig.oUiStyleModel.VideoBackColor = "#010101";
                    LocalConfig.RunConfig.oUiStyleModel.VideoFontBackColor = "#202F5A";
                    LocalConfig.RunConfig.oUiStyleModel.DefaultBackColor = "#1F2E59";
                    LocalConfig.RunConfig.oUiStyleModel.BackImageSizeMode = 1;
                    LocalConfig.RunConfig.oUiStyleModel.VideoFontColor = "#FFFFFF";
                    LocalConfig.RunConfig.oUiStyleModel.BannerNemuLine = "#40C4FF";
                }
                // Passes RunConfig, with any path or default filled in above, to
                // LocalConfig.UpdateLocalParaObject.
                LocalConfig.UpdateLocalParaObject(LocalConfig.RunConfig);
            }
            catch (Exception)
            {
            }
        }

    }
}
