/*
 * YardmanGroup pairs a GroupModel with its device memberships. Each DeviceInfoGroupInfo row links
 * EnterId and GroupId to a device, given both as string DeviceId and int Devid, and to a channel,
 * with a creation time and IsDeleted flag.
 */
using Client.Devices.MCS8.Model;
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class YardmanGroup
    {
        public GroupModel oGroupInfo { get; set; }

        public List<DeviceInfoGroupInfo> DeviceInfoGroupInfoList { get; set; }

    }

    public class DeviceInfoGroupInfo
    {
        public int Id { get; set; }

        public DateTime CreateDateTime { get; set; }

        public bool IsDeleted { get; set; }

        public int EnterId { get; set; }

        public int GroupId { get; set; }

        public string DeviceId { get; set; }

        public int Devid { get; set; }

        public int ChannelId { get; set; }


    }
}
