namespace Client.Config.Devices.model
{
    /// <summary>
    /// Wi-Fi state read back from a device, adding the signal level and the network address details
    /// to the settings.
    /// </summary>
    public class DeviceWifi
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string devId { get; set; }
        /// <summary>
        /// 0：AP 1：AP-STA
        /// </summary>
        public int wifiMode { get; set; }
        /// <summary>
        /// Wi-Fi名称
        /// </summary>
        public string ssid { get; set; }
     
        /// <summary>
        /// Wi-Fi密码
        /// </summary>
        public string pwd { get; set; }
        /// <summary>
        /// Wi-Fi信号
        /// </summary>
        public int signal { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// mac地址
        /// </summary>
        public string mac { get; set; }
        /// <summary>
        /// 掩码
        /// </summary>
        public string mask { get; set; }

    }
}
