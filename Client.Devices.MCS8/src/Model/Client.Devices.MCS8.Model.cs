/*
 * Plain data holders with public get/set members and no behaviour: ConsumerModel nests an appData
 * and an RtpParametersModel, AlarmModel nests a GPSModel, and StatusRespose pairs a RetCode with a
 * list of DevStatus entries.
 */
using System;
using System.Collections.Generic;
namespace Client.Devices.MCS8.Model
{
    public class CapturePictrue
    {
        public string DeviceId { get; set; }
        public int ChanId { get; set; }
    }

    public class ChannelModel
    {
        public int ChanType { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string deviceId { get; set; }
    }

    public class appData
    {
        public string kind { get; set; }
        public string peerId { get; set; }
        public int streamType { get; set; }
        public string channelId { get; set; }
        public string sessionId { get; set; }
        public string devId { get; set; }
        public string serverId { get; set; }
    }

    public class AlarmModel
    {
        public string devId { get; set; }
        public DateTime alarmTime { get; set; }
        public int alarmType { get; set; }
        public string alarmDesc { get; set; }
        public int status { get; set; }

        public GPSModel GPSModel { get; set; }
        /// <summary>
        /// Typed object, so any value can be stored here and readers must cast it back to its
        /// actual type.
        /// </summary>
        public object ex { get; set; }
    }

    public class ClosePeerModel
    {
        public string peerId { get; set; }
        public string devId { get; set; }
        public string kind { get; set; }
        public string roomId { get; set; }
        public string channelId { get; set; }
        /// <summary>
        /// A public field, not a property, set to 2 on each new instance; code that reflects only
        /// over properties will not see it.
        /// </summary>
        public int streamType = 2;
    }
    public class RequestConsumerKeyFrameModel
    {
        public string consumerId { get; set; }
    }

    public class ConsumerModel
    {
        public string peerId { get; set; }
        public string DeviceId { get; set; }
        public string id { get; set; }
        public string producerId { get; set; }
        public string kind { get; set; }
        public RtpParametersModel RtpParameters { get; set; }
        public string type { get; set; }
        public appData appData { get; set; }
        public bool producerPaused { get; set; }
        /// <summary>
        /// C# is case-sensitive, so this is a separate member from DeviceId above; setting one
        /// leaves the other unchanged.
        /// </summary>
        public string deviceId { get; set; }
        public string roomId { get; set; }
    }

    public class StatusRespose
    {
        public int RetCode { get; set; }
        /// <summary>
        /// Has no initializer, so it is null on a new instance until assigned.
        /// </summary>
        public List<DevStatus> Content { get; set; }
    }

}
