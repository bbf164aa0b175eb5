namespace Client.Config.Devices.model
{
    /// <summary>
    /// Recording settings for one channel of a device.
    /// </summary>
    public class RecordInfo
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string devId { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string channelId { get; set; }

        /// <summary>
        /// 录像分辨率
        /// 1：320 x 240，2： 640 x 480，3：1280 x 720， 4：1920 x 1080
        /// </summary>
        public VideoSize videoSize { get; set; }

        /// <summary>
        /// 录像文件大小
        /// </summary>
        public FileSize fileSize { get; set; }

        /// <summary>
        /// 录像模式(C:循环录像，F:定时录像，S:手动录像)
        /// </summary>
        public string recordMode { get; set; }

        /// <summary>
        /// 是否自动覆盖
        /// </summary>
        public bool isAutoCover { get; set; }

        /// <summary>
        /// 码流，单位Kbps
        /// </summary>
        public int bpsRate { get; set; }

        /// <summary>
        /// 帧率，单位帧/秒
        /// </summary>
        public int fps { get; set; }

        /// <summary>
        /// 编码类型 1 h264 2 h265
        /// </summary>
        public int enCodeType { get; set; }
    }

    /// <summary>
    /// 文件大小
    /// </summary>
    public enum FileSize
    {
        /// <summary>
        /// FileSize is the recording file length; each Description holds its length in minutes as
        /// text, and the stored values 0 to 3 map to 5, 10, 15 and 30 minutes.
        /// </summary>
        [System.ComponentModel.Description("5")]
        minutes_5 = 0,
        [System.ComponentModel.Description("10")]
        minutes_10 = 1,
        [System.ComponentModel.Description("15")]
        minutes_15 = 2,
        [System.ComponentModel.Description("30")]
        minutes_30 = 3,

    }

}
