/*
 * Describes the audio and video tracks of a media stream: payload type, codec name, clock rate and
 * track id, plus channel count and type for audio, and frame rate, size and frame count for video.
 */
namespace Client.Comm.Model
{
    public class MediaAudioInfo {
        /// <summary>
        /// bValid is an int, so the true or false its comment mentions travels as a number.
        /// </summary>
        public int bValid { get; set; } // 音频是否有效, true/false

        public int payload_type { get; set; }

        public string encoding_name { get; set; }

        public int clock_rate { get; set; }

        public int type { get; set; }

        public long track { get; set; }

        public int channel { get; set; }
    }

    public class MediaVideoInfo
    {
        /// <summary>
        /// 视频是否有效, true/false
        /// </summary>
        public int bValid { get; set; }

        public int payload_type { get; set; }

        public string encoding_name { get; set; }

        public int clock_rate { get; set; }

        public int nfps { get; set; }

        public int width { get; set; }

        public int height { get; set; }

        /// <summary>
        /// track is a long in both audio and video classes.
        /// </summary>
        public long track { get; set; }

        public int framecount { get; set; }
    }
}
