/*
 * Holds one video stream's encoding settings alongside an int cmd and a long token, as plain
 * auto-properties with no checks. Every property except token is an int.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class VideoDecodeModel
    {
        public int cmd { get; set; }

        public long token { get; set; }

        public int ChannelID { get; set; }

        public int H264Profiles { get; set; }

        public int StreamId { get; set; }

        public int VideoBitrateCtrlMode { get; set; }

        public int VideoEncodeFormat { get; set; }

        public int VideoFramerate { get; set; }

        public int VideoGop { get; set; }

        public int VideoQuality { get; set; }

        public int VideoSize { get; set; }

        public int VideoType { get; set; }

        /// <summary>
        /// VideoCBRBitrate and the VBR max and min pair are separate fields, and no code here
        /// relates them to VideoBitrateCtrlMode or to each other.
        /// </summary>
        public int VideoCBRBitrate { get; set; }

        public int VideoVBRMaxBitrate { get; set; }

        public int VideoVBRMinBitrate { get; set; }
    }
}
