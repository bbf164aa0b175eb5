/*
 * Holds one device's data as plain properties: identity, online flag, position, media server
 * endpoint, channel list, time range, props and vehicle info, plus a Clone method.
 */
using Client.Comm.Model;
using System;
using System.Collections.Generic;

namespace Client.Devices.MCS8.Model
{
    public class DevModel
    {
        public string DeviceType { get; set; }
        public int nID { get; set; }
        public string szIDNO { get; set; }
        public string userName { get; set; }
        public string DeviceName { get; set; }
        public string szSIMCard { get; set; }
        public string nDevType { get; set; }
        public int GroupId { get; set; }
        public int nOnline { get; set; }
        public int ucIcon { get; set; }
        public string strRemark { get; set; }
        public string cProtocol { get; set; }
        public int ucMapType { get; set; }
        public double nJingDu { get; set; }
        public double nWeiDu { get; set; }
        public string mediaIpAddress { get; set; }
        public int mediaPort { get; set; }
        public List<ChannelModel> deviceInfoModelList { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public double lastDays { get; set; }
        public DateTime GpsTime { get; set; }
        /// <summary>
        /// 上线就会设置进入组Id
        /// </summary>
        public int EnterId { get; set; }
        /// <summary>
        /// 会议信息
        /// </summary>
        public string ServerCode { get; set; }
        public DeviceProps Props { get; set; }
        public VehicleInfo oVehicleInfo { get; set; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy: the channel list, Props and oVehicleInfo are
        /// shared with the clone, so changing their contents affects both objects.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
