namespace Client.Config.Devices.model
{
    /// <summary>
    /// Server endpoint a device connects to; enable marks whether this entry may be used.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// 设备ID 不普通编辑
        /// </summary>
        public string devId { get; set; }

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int port { get; set; }

        /// <summary>
        /// 此服务器是否可用
        /// </summary>
        public bool enable { get; set; }
    }
}
