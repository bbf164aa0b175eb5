/*
 * Names one media stream request: kind, device, channel, stream type, session id and server, plus
 * the realClose flag.
 */
namespace Client.Comm.Model
{
    public class RequestMedia
    {
        public string kind { get; set; }

        public string devId { get; set; }

        public string channelId { get; set; }

        /// <summary>
        /// streamType is a plain int code here, unlike the VideoEnum.StreamType used elsewhere.
        /// </summary>
        public int streamType { get; set; }

        public string sessionId { get; set; }

        /// <summary>
        /// 是否在目标真实关闭
        /// </summary>
        public bool realClose { get; set; }

        public string serverId { get; set; }
    }
}
