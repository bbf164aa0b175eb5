/*
 * MeetingOut reports a device's status in a room together with the creator and a device list.
 * NoAgreeIntoGroup carries only device, room and creator ids.
 */
using Client.Devices.MCS8.Model;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class MeetingOut
    {
        public string creatorId { get; set; }

        public string roomId { get; set; }

        public string devId { get; set; }

        public MeetingOutStatus status { get; set; }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<string> devList { get; set; } //开启全部交流 
    }

    public class NoAgreeIntoGroup
    {
        public string devId { get; set; }

        public string roomId { get; set; }

        public string creatorId { get; set; }
    }
}
