/*
 * Pairs a device id with an integer status and a user type taken from VideoEnum.DeviceType.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class DevStatus
    {
        public string DevId { get; set; }
        public int Status { get; set; }
        public VideoEnum.DeviceType userType { get; set; }
    }
}
