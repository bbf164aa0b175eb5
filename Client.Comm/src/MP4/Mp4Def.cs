/*
 * Declares the types shared with native MP4 reading code: two sequential structs describing a
 * file's video and audio tracks, enums for codec, track kind and video frame kind, and the
 * callback signature that delivers the data. Layouts and enum values must match the native side
 * exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.Comm.MP4
{
    public class Mp4Def
    {
        public struct VIDEO_INFO
        {
            public int timeScale;
            public int width;
            public int height;
            public float frame_rate;
            /// <summary>
            /// ByValTStr embeds a fixed 16-character buffer in the struct, so longer names are cut
            /// off when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string videoName;

            public uint timelong;
        };

        public struct AUDIO_INFO
        {
            public int sampleRate;

            public int channel;

            public int duration;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string audioName;

            public uint timelong;
        };

        public enum eDATA_FORMAT_TYPE
        {
            DATA_FORMAT_TYPE_NULL = 0,
            DATA_FORMAT_TYPE_H264 = 1,
            DATA_FORMAT_TYPE_H265 = 2,

            DATA_FORMAT_TYPE_PCM = 10,
            DATA_FORMAT_TYPE_PCMA = 11,
            DATA_FORMAT_TYPE_PCMU = 12,

            DATA_FORMAT_TYPE_AAC = 13,


        }
        public enum eMP4_FILE_DATA_TYPE
        {
            MP4_FILE_DATA_TYPE_AUDIO = 0,
            MP4_FILE_DATA_TYPE_VIDEO

        };

        public enum eVIDEO_FRAME_TYPE
        {
            VIDEO_FRAME_TYPE_P = 0,
            /// <summary>
            /// Implicitly 1, following P. The members after it jump to explicit values.
            /// </summary>
            VIDEO_FRAME_TYPE_I,
            VIDEO_FRAME_TYPE_SEI = 6,
            VIDEO_FRAME_TYPE_SPS = 7,
            VIDEO_FRAME_TYPE_PPS = 8,
            VIDEO_FRAME_TYPE_VPS = 9,
        }

        /// <summary>
        /// A managed instance handed to native code must stay referenced for as long as native code
        /// may call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate void read_mp4_file_data_cb(IntPtr pData, int len, Mp4Def.eMP4_FILE_DATA_TYPE dType, Mp4Def.eVIDEO_FRAME_TYPE frameType, long timestamp, int lparam1, int lparam2);
    }
}
