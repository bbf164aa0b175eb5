namespace Client.Config.Devices.model
{
    /// <summary>
    /// Wi-Fi settings sent to a device; unlike DeviceWifi it carries no signal or address fields,
    /// which the device reports itself.
    /// </summary>
    public class SetDeviceWifi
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
    }
}
