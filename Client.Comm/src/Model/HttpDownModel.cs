/*
 * Tracks one download entry: file name and path, size, DownloadStatus, time, pos, icon type, save
 * path, downType and sessionId.
 */
using System;

namespace Client.Comm.Model
{
    public class HttpDownModel
    {
        public string fileName { get; set; }
        public string FilePath { get; set; }
        public long FileSize { get; set; }
        public VideoEnum.DownloadStatus DownloadStatus { get; set; }
        public DateTime DownLoadTime { get; set; }
        public int pos { get; set; }
        public VideoEnum.IconsIndexes FileType { get; set; }
        public string SavePath { get; set; }
        public int downType { get; set; }
        public string sessionId { get; set; }
    }
}
