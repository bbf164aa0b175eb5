/*
 * Carries one device alarm: a guid, the device, a GPSVehicleModel snapshot, alarm and source
 * times, integer type and info codes, a parameter list, a description, an image file, a start/end
 * marker and handling flags.
 */
using Client.Comm;
using Client.Devices.MCS8.Model;
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class DevAlarmModel
    {
        public string guid { get; set; }

        public string DeviceId { get; set; }

        public GPSVehicleModel GPSVehicleModel { get; set; }

        public DateTime AlarmTime { get; set; }

        public int AlarmType { get; set; }

        public int AlarmInfo { get; set; }

        /// <summary>
        /// ParamList has no initializer and is null until assigned.
        /// </summary>
        public List<int> ParamList { get; set; }

        public string szDesc { get; set; }

        public int srcAlarmType { get; set; }

        public int sReserve { get; set; }

        public DateTime srcAlarmTime { get; set; }

        public string szImgFile { get; set; }

        public VideoEnum.AlarmStartEnd AlarmStartType { get; set; }

        public int bSendOnly { get; set; }

        public int cHandleStatus { get; set; }

        public string szReserve { get; set; }

        /// <summary>
        /// Ex is typed object, so readers must cast it back to whatever type the producer stored.
        /// </summary>
        public object Ex { get; set; }
    }
}
