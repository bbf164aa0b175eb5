/*
 * Names a device, channel, server and room, plus a source device id.
 */
namespace Client.Comm.Model
{
    public class CanSubTalkModel
    {
        public string devId { get; set; }
        public string channelId { get; set; }
        public string serverId { get; set; }
        public string roomId { get; set; }
        public string srcDevId { get; set; }
    }
}
