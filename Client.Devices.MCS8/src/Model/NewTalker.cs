/*
 * Describes a participant who started talking: device and channel ids, producer id, display name,
 * untyped device details and room id.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class NewTalker
    {
        public string devId { get; set; }
        public string channelId { get; set; }
        public string producerId { get; set; }
        public string displayName { get; set; }
        public object device { get; set; }
        public string roomId { get; set; }

    }
}
