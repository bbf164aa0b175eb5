/*
 * Models RTP parameters as lists of codecs and encodings, with header extensions and RTCP left
 * untyped; each codec has a MIME type, clock rate, payload type, channel count and kind, and each
 * encoding has only an ssrc.
 */
using System.Collections.Generic;

namespace Client.Devices.MCS8.Model
{
    public class RtpParametersModel
    {
        public List<CodecModel> codecs { get; set; }
        public object headerExtensions { get; set; }
        public List<EncodingModel> encodings { get; set; }
        public object rtcp { get; set; }
    }

    public class EncodingModel
    {
        public uint ssrc { get; set; }
    }

    public class CodecModel
    {
        public string mimeType { get; set; }
        public int clockRate { get; set; }
        public int payloadType { get; set; }
        public int channels { get; set; }
        public object rtcpFeedback { get; set; }
        public object parameters { get; set; }
        public string kind { get; set; }
    }
}
