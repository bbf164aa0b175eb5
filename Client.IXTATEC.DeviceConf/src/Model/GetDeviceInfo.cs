/*
 * Holds device identification and version text, plus an int cmd and a long token, as plain
 * auto-properties.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class GetDeviceInfo
    {
        public string DeviceID { get; set; }

        public string DeviceName { get; set; }

        public string HardwareVersion { get; set; }

        public string LinuxVersion { get; set; }

        public string PtzVersion { get; set; }

        public string RamInfo
        {
            get;
            set;
        }

        public string SoftWareVersion
        {
            get;
            set;
        }

        public string UbootVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Only cmd and token are not strings here, and all eight other properties stay null until
        /// set.
        /// </summary>
        public int cmd
        {
            get;
            set;
        }

        public long token
        {
            get;
            set;
        }
    }
}
