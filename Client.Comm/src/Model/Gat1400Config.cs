/*
 * Connection settings for the Gat1400 link: enable flag, credentials, two device ids, address,
 * port and SSL choice.
 */
namespace Client.Comm.Model
{
    public class Gat1400Config
    {
        public int enable { get; set; }
        /// <summary>
        /// Defaults to 30, and reconnectTime to 10, when never assigned.
        /// </summary>
        public int heartbeatTime { get; set; } = 30;
        public int reconnectTime { get; set; } = 10;
        public string username { get; set; }
        public string deviceId { get; set; }
        public string devId { get; set; }
        public string password { get; set; }
        public string ip { get; set; }
        public int port { get; set; }
        public bool isSsl { get; set; }

    }
}
