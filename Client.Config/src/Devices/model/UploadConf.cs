namespace Client.Config.Devices.model
{
    /// <summary>
    /// Upload policy for one device; netModel and uploadType are plain ints, so only the codes
    /// listed on them are meaningful.
    /// </summary>
    public class UploadConf
    {
        public string devId { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        ///1：全部 2：有线 3：无线 4：未知
        ///注：WiFi、4G在防盗模式下强制走WiFi
        /// </summary>
        public int netModel { get; set; }

        /// <summary>
        /// 上传模式：
        /// 0：仅未上传
        /// 1：所有
        ///2：10s内十五天的视频
        /// </summary>
        public int uploadType { get; set; }

        /// <summary>
        /// 上传后是否彻底删除
        /// </summary>
        public bool uploadedDel { get; set; }


        /// <summary>
        /// 最大使用空间
        /// 仅4G、WiFi有效防盗模式除外
        /// </summary>
        public int top { get; set; }

        /// <summary>
        /// 上传时间段
        /// </summary>
        public TimeModel time { get; set; }
    }
}
