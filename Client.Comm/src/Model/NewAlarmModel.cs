/*
 * Holds one alarm record: id, device, time, integer type and status codes, description, the
 * GPSModel position and an untyped extra object.
 */
using Client.Comm;
using System;

namespace Client.Comm.Model
{
    public class NewAlarmModel
    {
        public string Id { get; set; }

        public string devId { get; set; }

        public DateTime alarmTime { get; set; }

        public int alarmType { get; set; }

        public int status { get; set; }

        public string alarmDesc { get; set; }

        public GPSModel GPSModel { get; set; }

        public object ex { get; set; }

       
    }
}
