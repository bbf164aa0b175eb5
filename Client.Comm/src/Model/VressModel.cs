using Client.Comm;
using Client.Devices.MCS8.Model;
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    /// <summary>
    /// Marked serializable for binary copies; IntPtr handles are copied too, but are valid only in
    /// this process.
    /// </summary>
    [Serializable]
    public class DeviceInfoModel
    {
        /// <summary>
        /// Local recording handle; 0 means no recording is running.
        /// </summary>
        public int LocalRecordHadle = 0;

        /// <summary>
        /// Patrol window index for this channel; 0 means it is not in a patrol.
        /// </summary>
        public int LoopVideo = 0; // 轮训下的窗口

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string ChannelNum { get; set; }

        /// <summary>
        /// 视频通道名称
        /// </summary>
        public string AvName { get; set; }

        /// <summary>
        /// 所属分组Id
        /// </summary>
        public string CameraId { get; set; }

        /// <summary>
        /// 云台类型
        /// </summary>
        public int PTZType { get; set; }

        /// <summary>
        /// 0-离线 1-在线
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 服务器连接类型
        /// </summary>
        public int nConnType { get; set; }

        /// <summary>
        /// 视频通道流码类型（0：主码流，1：子码流，2：第三码流）
        /// </summary>
        public VideoEnum.StreamType nStreamType { get; set; }

        /// <summary>
        /// 摄像头类型 VideoEnum.CameraType
        /// </summary>
        public string CameraType { get; set; }

        /// <summary>
        /// 所属分组Id，用于回放上滚动条取分组名称来实现超级摄像头按报多通道上的功能
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 放在视频窗口序号
        /// </summary>
        public int CellIndex { get; set; }

        /// <summary>
        /// 窗口句柄
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IntPtr WinHandle { get; set; }

        /// <summary>
        /// 视频播放句柄
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IntPtr VideoPlayHandle { get; set; }

        /// <summary>
        /// 音频输出
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IntPtr AudioPlayHandle { get; set; }

        /// <summary>
        /// 对讲播放句柄
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IntPtr TalkPlayHandle { get; set; }

        /// <summary>
        /// 是否是linpinll回掉中的播放
        /// </summary>
        public bool isVideoFUNRealDecCB { get; set; }

        /// <summary>
        /// 当前播放视频类型 播放:VideoPlay 监听 ：Intercom 视频：Serveillance  广播：Broadcast
        /// </summary>
        public VideoEnum.PlayType CurePlayType { get; set; }

        /// <summary>
        /// 一路视频两个画面
        /// </summary>
        public bool isPano { get; set; }

        /// <summary>
        /// 特殊画面配置文件
        /// </summary>
        public object ModelEx { get; set; }

        /// <summary>
        /// FUN源流媒体IP 
        /// </summary>
        public string MediaIpAddress { get; set; }

        /// <summary>
        /// FUN源流媒体端口  
        /// </summary>
        public int MediaPort { get; set; }

        /// <summary>
        /// 屏幕左右翻转(0 左右不翻转 1 左右翻转)
        /// </summary>
        public int CureLeftRightFlip { get; set; }

        /// <summary>
        /// 所属服务组
        /// </summary>
        public string ServerCode { get; set; }

        /// <summary>
        /// Tree and list controls show AvName; a null AvName shows as blank.
        /// </summary>
        public override string ToString()
        {
            return AvName;
        }

        /// <summary>
        /// Talk group the channel belongs to; an empty string means it is in none.
        /// </summary>
        public string TalkGroupName="";

        /// <summary>
        /// Shallow copy: the copy shares the native handles and ModelEx, so closing a handle
        /// through either affects both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 是否播放音频
        /// </summary>
        public bool isPlayAudio = true;

        /// <summary>
        /// 是否在目标关闭设备
        /// </summary>
        public bool realClose;

        /// <summary>
        /// 打开的流的唯一标识
        /// </summary>
        public string sessionId;

        /// <summary>
        /// Count of UI elements using this channel's audio; audio should stop only when it drops to
        /// 0.
        /// </summary>
        public int AudioUiCount;
    }

    /// <summary>
    /// One device with its channels, as listed in the device tree.
    /// </summary>
    [Serializable]
    public class DvsModel
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// nID is the numeric key and szIDNO the string number used in requests.
        /// </summary>
        public int nID { get; set; } // 设备ID 

        public string szIDNO { get; set; } // 设备编号

        public string szVechiNo { get; set; } // 车牌号码

        public string szName { get; set; } // 设备名称

        public string szSIMCard { get; set; } // SIM卡号

        public VideoEnum.DeviceType nDevType { get; set; } // 设备类型 GetDeviceTypeByAbbr

        /// <summary>
        /// 设备子类型
        /// </summary>
        public int nDevSubType { get; set; }

        /// <summary>
        /// 设备所属分组编号
        /// </summary>
        public int nGroup { get; set; }

        /// <summary>
        /// 在线
        /// </summary>
        public int nOnline { get; set; }

        /// <summary>
        /// 视频模块（3位Byte每1位是个标志：0x00：无 0x01：主机 0x10: 副机 0x11:主副机）
        /// </summary>
        public int uiModule { get; set; }

        /// <summary>
        /// 通道数量
        /// </summary>
        public int ucChanNum { get; set; }

        /// <summary>
        /// 设备图标索引
        /// </summary>
        public int ucIcon { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string strRemark { get; set; }

        /// <summary>
        /// 0：pdt，1：GB28181
        /// </summary>
        public int cProtocol { get; set; }

        /// <summary>
        /// 0: g72211, 1: g72212
        /// </summary>
        public int cAudioCodec { get; set; }

        /// <summary>
        /// 磁盘类型
        /// </summary>
        public int cDiskType { get; set; }

        /// <summary>
        /// 设备厂商
        /// </summary>
        public int cFactoryType { get; set; }

        /// <summary>
        /// 厂商设备类型
        /// </summary>
        public int cFactoryDevType { get; set; }

        /// <summary>
        /// 电子地图
        /// </summary>
        public int ucMapValid { get; set; }

        /// <summary>
        /// 地图类型
        /// </summary>
        public int ucMapType { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double nJingDu { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double nWeiDu { get; set; }

        /// <summary>
        /// Billing fields kept as the server sends them.
        /// </summary>
        public int cPayEnable { get; set; }

        public int cPayPeriod { get; set; }

        public int cPayMonth { get; set; }

        public int cPayDelayDay { get; set; }

        public int uiPayBegin { get; set; }

        public int cDevStatus { get; set; }

        public List<DeviceInfoModel> DeviceInfoModelList { get; set; }

        public VehicleInfo oVehicleInfo { get; set; }

        /// <summary>
        /// lastDays is derived from startDateTime and endDateTime; for example 1 Jan to 11 Jan
        /// gives 10.
        /// </summary>
        public DateTime startDateTime { get; set; }

        public DateTime endDateTime { get; set; }

        public double lastDays { get; set; }

        /// <summary>
        /// 视频媒体IP
        /// </summary>
        public string mediaIpAddress { get; set; }

        /// <summary>
        /// 视频媒体端口  
        /// </summary>
        public int mediaPort { get; set; }

        public DateTime GpsTime { get; set; }

        public string ShowTreeName { get; set; }

        /// <summary>
        /// 所属服务代码
        /// </summary>
        public string ServerCode { get; set; }

        /// <summary>
        /// Fully qualified, because Props is a type from the MCS8 model namespace.
        /// </summary>
        public Client.Devices.MCS8.Model.DeviceProps Props { get; set; }

        /// <summary>
        /// Shallow copy: the channel list is shared, so adding a channel through the copy changes
        /// the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
