namespace Client.Config.Devices.model
{
    /// <summary>
    /// Network stream settings for one channel, sharing videoSize, bpsRate and fps with RecordInfo
    /// but without the recording options.
    /// </summary>
    public class Video2NetInfo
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
        /// 码流，单位Kbps
        /// </summary>
        public int bpsRate { get; set; }

        /// <summary>
        /// 帧率，单位帧/秒
        /// </summary>
        public int fps { get; set; }
    }
}
