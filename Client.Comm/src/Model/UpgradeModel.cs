/*
 * Carries one device upgrade request: the device and its type, the package path, and the address,
 * port and credentials used to reach it.
 */
namespace Client.Comm.Model
{
    /// <summary>
    /// 设备升级参数
    /// </summary>
    public class UpgradeModel
    {
        public string DeviceId { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// 升级包路径
        /// </summary>
        public string FilePath { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
