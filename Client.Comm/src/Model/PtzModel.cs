/*
 * PtzModel is a pan-tilt-zoom command for one device channel on a server, with a PtzCtrlCmd type
 * and two generic integer parameters. VideoColor holds five integer picture settings.
 */
using Client.Comm;

namespace Client.Comm.Model
{
    public class PtzModel
    {
        public string serverId { get; set; }

        public string devId { get; set; }

        public string channel { get; set; }

        public VideoEnum.PtzCtrlCmd ptzType { get; set; }

        public int param1 { get; set; }

        public int param2 { get; set; }
    }

    public class VideoColor {
        public int nBrightness { get; set; }

        public int nConstract { get; set; }

        public int nExposure { get; set; }

        public int nHue { get; set; }

        public int nSaturate { get; set; }
    }
}
