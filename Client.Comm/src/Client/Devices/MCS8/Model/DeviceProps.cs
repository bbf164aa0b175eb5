namespace Client.Devices.MCS8.Model
{
    /// <summary>
    /// Capability flags for a device: each property switches one client feature on. All default to
    /// false, so a new instance enables nothing until each flag is set. Property names such as
    /// EnableDevicApn are used as they stand; renaming one changes any serialized or bound name
    /// that depends on it.
    /// </summary>
    public class DeviceProps
    {
        /// <summary>
        /// 是否启用视频实时播放
        /// </summary>
        public bool EnableVideo { get; set; }
        /// <summary>
        /// 是否启用音频(监听)
        /// </summary>
        public bool EnableAudio { get; set; }
        /// <summary>
        /// 是否启用视频呼叫
        /// </summary>
        public bool EnableVideoCall { get; set; }
        /// <summary>
        /// 是否启用语音呼叫
        /// </summary>
        public bool EnableAudioCall { get; set; }
        /// <summary>
        /// 是否语音呼叫多方
        /// </summary>
        public bool EnableAudioCallMulti { get; set; }
        /// <summary>
        /// 是否启用语音广播
        /// </summary>
        public bool EnableVoiceBroadcast { get; set; }
        /// <summary>
        /// 是否启用文本透传
        /// </summary>
        public bool EnableTextMsg { get; set; }
        /// <summary>
        /// 是否启用TTS文本透传
        /// </summary>
        public bool EnableTTSMsg { get; set; }
        /// <summary>
        /// 是否启用定位
        /// </summary>
        public bool EnablePosition { get; set; }
        /// <summary>
        /// 是否启用视频会议
        /// </summary>
        public bool EnableVideoMeeting { get; set; }
        /// <summary>
        /// 是否启用串口透传
        /// </summary>
        public bool EnableSerialProtocol { get; set; }

        /// <summary>
        /// 是否启用获取设备信息
        /// </summary>
        public bool EnableDeviceInfo { get; set; }

        /// <summary>
        /// 启用设备Wifi热点设置
        /// </summary>
        public bool EnableDeviceWifi { get; set; }

        /// <summary>
        /// 启用设备Apn代理设置
        /// </summary>
        public bool EnableDevicApn { get; set; }
        /// <summary>
        /// 启用设备服务器信息设置
        /// </summary>
        public bool EnableServerInfo { get; set; }
        /// <summary>
        /// 是否启用设备音视频录像查询及下载
        /// </summary>
        public bool EnableRecordInfo { get; set; }
        /// <summary>
        /// 是否启用设备音视频录像推送到文件服务器
        ///( 另名为：按时间段定时上传音视频文件至服务器 )
        /// </summary>
        public bool EnableVideo2NetInfo { get; set; }
        /// <summary>
        /// 是否启用上传参数配置
        /// </summary>
        public bool EnableUploadConf { get; set; }
        /// <summary>
        /// 是否启用录像参数配置
        /// </summary>
        public bool EnableRecordConf { get; set; }
        /// <summary>
        /// 是否启用28181配置
        /// </summary>
        public bool EnableGb28181Conf { get; set; }
        /// <summary>
        /// 是否启用设备升级包
        /// </summary>
        public bool EnableDevUpgrade { get; set; }

        /// <summary>
        /// 是否启用设定补光灯
        /// </summary>
        public bool EnableLight { get; set; }
    }
}
