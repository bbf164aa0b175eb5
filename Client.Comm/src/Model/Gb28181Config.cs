/*
 * Settings for a Gb28181 platform link: server id, credentials, domain, the local and platform
 * endpoints, channel, timing for registration and heartbeats, and TCP choices for SIP and RTP.
 */
namespace Client.Comm.Model
{
    public class Gb28181Config
    {
        public string serverId { get; set; }
        public string username { get; set; }
        public string domain { get; set; }
        public string localIp { get; set; }
        public int localPort { get; set; }
        public string url { get; set; }//平台ip
        public int port { get; set; }//平台端口
        public string password { get; set; }
        public string channelId { get; set; }
        public string audioVec { get; set; }//语音广播对讲
        /// <summary>
        /// No defaults are set in this class, so timing values that are never assigned stay 0.
        /// </summary>
        public int registerTime { get; set; }
        public int registerSpan { get; set; }
        public int heartbeatSpan { get; set; }
        public int maxHeartbeatTimes { get; set; }
        public bool tcpSip { get; set; }//Sip tcp协议  
        public bool tcpRtp { get; set; }//Rtp tcp协议
        public string name { get; set; }
        public string devId { get; set; }
    }
}
