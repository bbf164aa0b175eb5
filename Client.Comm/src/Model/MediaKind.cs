/*
 * Identifies a media stream by device, kind, stream type, channel, destination device and session.
 */
namespace Client.Comm.Model
{
    public class MediaKind
    {
        public string devId { get; set; }
        public string kind { get; set; }
        public int streamType { get; set; }
        public string channelId { get; set; }
        public string destDevId { get; set; }
        public string sessionId { get; set; }
    }
}
