namespace Client.Comm.Model.DevConf
{
    /// <summary>
    /// 设备 GPS 参数
    /// </summary>
    public class GpsSet
    {
        public string devId { get; set; }
        /// <summary>
        /// 定位频率(秒)
        /// </summary>
        public int gpsRate { get; set; }
        /// <summary>
        /// 上传频率(秒)
        /// </summary>
        public int uploadRate { get; set; }
        public int locateType { get; set; }
    }
}
