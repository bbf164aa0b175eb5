/*
 * Describes one recorded file on a device channel: name, size kept as text, label type, path, time
 * span, upload status and file id.
 */
using System;
using Client.Comm.Model;
namespace Client.Comm.Model
{
    public class DevRecordFileModel
    {
        public string devId { get; set; }
        public string channelId { get; set; }
        public string fileName { get; set; }
        public string size { get; set; }
        public VideoEnum.FileLableType type { get; set; }
        public string filePath { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public int uploadStatus { get; set; }
        public string fileId { get; set; }
        
    }
}
