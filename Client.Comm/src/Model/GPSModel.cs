/*
 * Holds one position report for a device: coordinates, speed, direction, GPS time, network and GPS
 * type codes, accuracy, status, battery and storage sizes.
 */
using System;

namespace Client.Comm.Model
{
    public class GPSModel
    {
        public string devId { get; set; }

        public double lng { get; set; }

        public double lat { get; set; }

        public double speed { get; set; }

        public double direct { get; set; }

        public DateTime gpsTime { get; set; }

        /// <summary>
        /// The initializer sets dateTime to local creation time, while gpsTime stays
        /// DateTime.MinValue until set, so the two may differ.
        /// </summary>
        public DateTime dateTime { get; set; } = DateTime.Now;

        public int stopTime { get; set; }

        public int netWorkType { get; set; }

        public int gpsType { get; set; }

        public bool isDeleted { get; set; }

        public float accuracy { get; set; }

        public int status { get; set; }

        public float battery { get; set; }

        /// <summary>
        /// totalSize and useSize are longs, so values beyond int range fit.
        /// </summary>
        public long totalSize { get; set; }

        public long useSize { get; set; }

        public object ex { get; set; }
    }
}
