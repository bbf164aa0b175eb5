/*
 * Carries a colour adjustment request: a device id and channel number wrap a ColourModel holding
 * brightness, saturation, exposure, contrast and hue as plain integers, with no range checks in
 * these types.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class ColourReqModel
    {
        public string DeviceId { get; set; }
        public int ChanId { get; set; }
        public ColourModel Content { get; set; }
    }
    public class ColourModel
    {
        public int Bright { get; set; }
        public int Saturation { get; set; }
        public int Exposure { get; set; }
        public int Contrast { get; set; }
        public int Hue { get; set; }
    }
}
