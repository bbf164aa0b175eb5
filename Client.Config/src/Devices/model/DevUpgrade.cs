/*
 * Carries a device's upgrade source: an HTTP address, a file size and FTP settings.
 */
namespace Client.Config.Devices.model
{
    public class DevUpgrade
    {
        public string devId { get; set; }
        public string httpUrl { get; set; }
        public long fileSize { get; set; }
        public FtpServer ftpServer { get; set; }     
    }
}
