/*
 * Holds a device's clock and time settings as flat, settable properties with no validation or
 * logic. Every property is an int except token, which is a long, and NtpAddress, which is a
 * string. Left unset, the numbers stay 0 and NtpAddress stays null.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class DevDataTime
    {
        public int all { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }

        public int Day { get; set; }

        public int DaylightSaveTimeEnable { get; set; }

        public int EndDay { get; set; }

        public int EndHour { get; set; }

        public int EndMonth { get; set; }

        public int EndWeek { get; set; }

        public int Hours { get; set; }

        public int Minute { get; set; }

        public int Month { get; set; }

        public string NtpAddress { get; set; }

        public int NtpEnable { get; set; }

        public int OffsetTime { get; set; }

        public int Seconds { get; set; }

        /// <summary>
        /// StartMonth, StartWeek, StartDay and StartHour pair one to one with EndMonth, EndWeek,
        /// EndDay and EndHour above.
        /// </summary>
        public int StartDay { get; set; }

        public int StartHour { get; set; }

        public int StartMonth { get; set; }

        public int StartWeek { get; set; }

        public int TimeZoneId { get; set; }

        public int Year { get; set; }
    }
}
