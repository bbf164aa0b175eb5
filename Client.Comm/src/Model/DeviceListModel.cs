using Client.Comm;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    /// <summary>
    /// Status snapshot from a device: identity, network, wifi and disks.
    /// </summary>
    public class DeviceConfigInfo
    {
        public GPSDeviceConfigInfo DevInfo; // 具体参考：GPSDeviceConfigInfo

        public GPSWLanConfigStatus WLanInfo; // 具体参考：GPSWLanConfigStatus

        public GPSWifiConfigStatus WifiInfo; // 具体参考：GPSWifiConfigStatus

        /// <summary>
        /// One entry per disk; null when the device has no disk information.
        /// </summary>
        public List<GPSDiskConfigInfo> DiskInfo; // 具体参考：GPSDiskConfigInfo

        public int nVideoLost;

        public int nRecord;

        public int nVideoTran;

        public int l3GFlow;

        public int l4GFlow;

        /// <summary>
        /// Reserved values; may be null.
        /// </summary>
        public int[] nReserve;
    }

    /// <summary>
    /// Identity and capabilities of a device.
    /// </summary>
    public class GPSDeviceConfigInfo
    {
        /// <summary>
        /// 客户端版本
        /// </summary>
        public string sVersion;

        /// <summary>
        /// 设备型号
        /// </summary>
        public string sSerialNumber;

        /// <summary>
        /// 设备编号
        /// </summary>
        public string szDevIDNO;

        /// <summary>
        /// 设备类型
        /// </summary>
        public short sDevType = 0;

        /// <summary>
        /// 设备厂商
        /// </summary>
        public byte cFactoryType = 0;

        /// <summary>
        /// 厂商设备类型
        /// </summary>
        public byte cFactoryDevType = 0;

        /// <summary>
        /// 磁盘数量
        /// </summary>
        public byte cDiskNum = 0;

        /// <summary>
        /// 通道数量
        /// </summary>
        public byte cChanNum = 0;

        /// <summary>
        /// 协议类型: PDT,GB28181
        /// </summary>
        public byte cProtocol = 0;

        /// <summary>
        /// 音频格式
        /// </summary>
        public int cAudioCodec = 0;

        /// <summary>
        /// 磁盘类型
        /// </summary>
        public int cDiskType = 0;

        /// <summary>
        /// 车牌号码
        /// </summary>
        public string cPlateNumber;

        /// <summary>
        /// 车牌unicode
        /// </summary>
        public int cPlateUnicode = 0;

        /// <summary>
        /// 车牌颜色
        /// </summary>
        public int cPlateColor = 0;

        /// <summary>
        /// 时区是否有效
        /// </summary>
        public int bTimeZoneValid = 0;

        /// <summary>
        /// 时区
        /// </summary>
        public int cTimeZone = 0;
    }

    /// <summary>
    /// Mobile network status; nWLanQuantity is the signal strength.
    /// </summary>
    public class GPSWLanConfigStatus
    {
        /// <summary>
        /// 无线网络长连接状态
        /// </summary>
        public int nWLanActive = 0;
        
        /// <summary>
        /// 无线网络类型
        /// </summary>
        public int nWLanType = 0;

        /// <summary>
        /// 无线网络信号强度
        /// </summary>
        public int nWLanQuantity = 0;

        /// <summary>
        /// 无线网络IP地址
        /// </summary>
        public string szWLanAddr;
    }

    /// <summary>
    /// Wifi status; nWifiActive is nonzero when wifi is on.
    /// </summary>
    public class GPSWifiConfigStatus
    {
        /// <summary>
        /// 是否开启WIFI
        /// </summary>
        public int nWifiActive = 0;

        /// <summary>
        /// wifi名称
        /// </summary>
        public string szWifiAP;

        /// <summary>
        /// 信号强度
        /// </summary>
        public int nWifiQuantity = 0;

        /// <summary>
        /// IP地址
        /// </summary>
        public string szWifiAddr;
    }

    /// <summary>
    /// One disk; nLeftVolume is free space in the same unit as nAllVolume.
    /// </summary>
    public class GPSDiskConfigInfo
    {
        /// <summary>
        /// 磁盘容量
        /// </summary>
        public int nAllVolume = 0;

        /// <summary>
        /// 磁盘类型
        /// </summary>
        public int nDiskType = 0;

        public int nLeftVolume = 0;
    }
}
