/*
 * Carries one media frame: a byte buffer with a separate length, a timestamp, stream type and
 * subtype, an ssrc, an encoding name and two integer parameters.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class MediaDataModel
    {
        public byte[] data { get; set; }

        public int datalen { get; set; }

        public uint uTS { get; set; }

        public int streamType { get; set; }

        public int subtype { get; set; }

        public uint ssrc { get; set; }

        public string encoding_name { get; set; }

        public int lparam1 { get; set; }

        public int lparam2 { get; set; }
    }
}
