/*
 * Describes a room peer by id, device id, display name and room id, with a nested DeviceModel that
 * holds flag, name and version strings.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class PeerModel
    {
        public string id { get; set; }
        public string DeviceId { get; set; }
        public string displayName { get; set; }
        public DeviceModel device { get; set; }
        public string roomId { get; set; }

        public class DeviceModel
        {
            public string flag { get; set; }
            public string name { get; set; }
            public string version { get; set; }
        }
    }
}
