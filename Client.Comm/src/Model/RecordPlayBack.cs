/*
 * Describes playback of a recording on a device channel, identified by file name, id and path. Its
 * start and end times are kept as strings, not DateTime.
 */
namespace Client.Comm.Model
{
    public class RecordPlayBack
    {
        public string serverId { get; set; }
        public string devId { get; set; }
        public string kind { get; set; }
        public int streamType { get; set; }
        public string channelId { get; set; }
        public string sessionId { get; set; }
        public string fileName { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string fileId { get; set; }
        public string filePath { get; set; }
    }
}
