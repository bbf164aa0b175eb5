/*
 * Holds connection settings for an FTP server: address, port, user, password, path and an SSL
 * flag, as referenced by DevUpgrade.
 */
namespace Client.Config.Devices.model
{
    public class FtpServer
    {
        public string ip { get; set; }
        public int port { get; set; }
        public string usr { get; set; }
        public string pwd { get; set; }
        public string path { get; set; }
        public bool ssl { get; set; }

    }
}
