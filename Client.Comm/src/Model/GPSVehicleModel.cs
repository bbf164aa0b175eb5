/*
 * Holds a snapshot of one device's position and state. It keeps the raw latitude and longitude, a
 * map-corrected copy for the map type in uiMapType, motion, network and ACC values, and status
 * lists for disk, signal, recording, video loss and analysis alarms. Ex links back to the runtime
 * device and is marked XmlIgnore, so XmlSerializer writes every other public property.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Client.Comm.Model
{
    /// <summary>
    /// 设备 GPS 及状态信息
    /// </summary>
    public class GPSVehicleModel
    {
        public string DeviceId { get; set; }
        public DateTime GpsTime { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double nWeiDu { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double nJingDu { get; set; }
        /// <summary>
        /// 地图纬度（按 uiMapType 纠偏后）
        /// </summary>
        public double nMapWeiDu { get; set; }
        /// <summary>
        /// Longitude counterpart of nMapWeiDu, corrected for the same uiMapType.
        /// </summary>
        public double nMapJingDu { get; set; }
        public int uiMapType { get; set; }
        /// <summary>
        /// 里程
        /// </summary>
        public double uiLiCheng { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public double uiHangXiang { get; set; }
        public double uiSpeed { get; set; }
        public int uiNetWorkType { get; set; }
        public int Acc { get; set; }
        /// <summary>
        /// 停车时长(秒)
        /// </summary>
        public int nParkTime { get; set; }
        public VideoEnum.HDDStatus HDDStatus { get; set; }
        public VideoEnum.Singal Singal { get; set; }
        public VideoEnum.DevStatus Status { get; set; }
        /// <summary>
        /// None of the three lists has an initializer, so each stays null until something assigns
        /// it.
        /// </summary>
        public List<VideoEnum.VideoRecordStatus> VideoRecordStatusList { get; set; }
        public List<VideoEnum.VideoLostStatus> VideoLostList { get; set; }
        public List<VideoEnum.AlarmType> AnalyseAlarmStatus { get; set; }
        /// <summary>
        /// 所属设备（运行时对象，含窗口句柄，不随报警列表保存）
        /// </summary>
        [XmlIgnore]
        public DeviceInfoModel Ex { get; set; }
        /// <summary>
        /// Storage sizes are ints here, whereas DeviceVersion.totalSize is a double.
        /// </summary>
        public int totalSize { get; set; }
        public int useSize { get; set; }
        public int battery { get; set; }
        public double accuracy { get; set; }
    }
}
