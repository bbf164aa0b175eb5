/*
 * Holds one position report for a device: longitude, latitude, speed, direction, fix time and
 * accuracy, plus network, battery and storage figures and an untyped extra payload.
 */
using System;

namespace Client.Devices.MCS8.Model
{
    public class GPSModel
    {
        public string devId { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public double speed { get; set; }
        public int direct { get; set; }
        public DateTime gpsTime { get; set; }
        public int netWorkType { get; set; }
        public int battery { get; set; }
        public int totalSize { get; set; }
        public int useSize { get; set; }
        public int gpsType { get; set; }
        public double accuracy { get; set; }
        public object ex { get; set; }
    }
}
