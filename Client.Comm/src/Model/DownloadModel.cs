/*
 * DownloadModel describes one recording download job: session and operation ids, camera and
 * channel, server address and credentials, source and destination file names, a time range, type
 * codes and a status code. FtpServer describes an FTP target.
 */
namespace Client.Comm.Model
{
    public class DownloadModel
    {
        public string AvName { get; set; }

        public string sSessionID { get; set; }

        public string sOptID { get; set; }

        public string CameraId { get; set; }

        public string ChannelNum { get; set; }

        public int nConnType { get; set; }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string FileName { get; set; }

        public string DeviceType { get; set; }

        /// <summary>
        /// StartTime and EndTime are strings here, unlike the DateTime ranges in PlaybackModel, so
        /// their text format is set by whoever fills them.
        /// </summary>
        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public int RecordType { get; set; }

        public int Location { get; set; }

        public int PlayType { get; set; }

        public string DestFileName { get; set; }

        public int DownloadHandle { get; set; }

        /// <summary>
        /// 0：下载中，1，下载完成，2，下载失败， 3：主动暂停
        /// </summary>
        public int DownloadStatus { get; set; }

        public object Ex { get; set; }

        /// <summary>
        /// isOpenImg is a public field that starts false.
        /// </summary>
        public bool isOpenImg = false;
    }

    public class FtpServer {

        public string Address { get; set; }

        /// <summary>
        /// Port is a field that starts at 21, the standard FTP control port, so only servers on
        /// another port need it set.
        /// </summary>
        public int Port = 21;

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool ssl { get; set; }

        public string SubDir { get; set; }

    }
}
