/*
 * Appends one timestamped line per call to a log file for the current day and LogFile value, in
 * the log folder beside the executable. The three Write*Log shortcuts only choose the LogFile
 * value. WriteLog holds one static lock while it creates the folder and appends, so threads in
 * this process never interleave their lines.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Client.Comm
{
    /// <summary>
    /// 日志：按日期和 LogFile 类型写入程序目录下 log 文件夹（程序启动时 ClearLogs 清空该目录）。
    /// </summary>
    public static class LogManager
    {
        private static object synObjectLock = new object();

        public static string LogPath
        {
            get { return Path.Combine(Application.StartupPath, "log"); }
        }

        public static void WriteTraceLog(string msg)
        {
            WriteLog(LogFile.Trace, msg);
        }

        public static void WriteWarningLog(string msg)
        {
            WriteLog(LogFile.Warning, msg);
        }

        public static void WriteErrorLog(string msg)
        {
            WriteLog(LogFile.Error, msg);
        }

        public static void WriteLog(LogFile logFile, string msg)
        {
            try
            {
                lock (synObjectLock)
                {
                    if (!Directory.Exists(LogPath))
                    {
                        Directory.CreateDirectory(LogPath);
                    }
                    // The file name is yyyyMMdd_<LogFile>.log, so each day and each LogFile value
                    // gets its own file; Error entries land in ..._Error.log.
                    string fileName = Path.Combine(LogPath, DateTime.Now.ToString("yyyyMMdd") + "_" + logFile.ToString() + ".log");
                    // Each line holds the local time to the millisecond, a space and the message.
                    // Any I/O failure is swallowed by the empty catch, so logging never throws to
                    // the caller.
                    File.AppendAllText(fileName, DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
