/*
 * Plain property bag for a device's hardware and firmware, battery, network, recording, storage,
 * position and assigned-person details, with no logic of its own.
 */
namespace Client.Comm.Model.DevConf
{
    /// <summary>
    /// 设备版本与状态
    /// </summary>
    public class DeviceVersion
    {
        public string hardware { get; set; }
        public string version { get; set; }
        public string battery { get; set; }
        public int network { get; set; }
        public int recording { get; set; }
        public double totalSize { get; set; }
        public int useSize { get; set; }
        /// <summary>
        /// Coordinates are held as text here, while GPSVehicleModel keeps them as doubles.
        /// </summary>
        public string lat { get; set; }
        public string lng { get; set; }
        public string peopleNo { get; set; }
        public string peopleName { get; set; }
        public string peopleUnit { get; set; }
        public int cameraId { get; set; }
        public float wifiNetworkSignalLevel { get; set; }
        public string wifiNetworkSignal { get; set; }
        public float mobileNetSignalLevel { get; set; }
        public string mobileNetworkSignal { get; set; }
    }
}
