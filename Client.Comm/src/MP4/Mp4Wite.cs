/*
 * Declares the entry points of a native MP4 muxer loaded from Streamplay\libmp4wite.dll, all with
 * the Cdecl convention. LIB_MP4_Create returns the handle that every other function takes. The
 * video and audio setters describe the tracks, LIB_MP4_WriteFile adds one frame of length bytes
 * with its timestamp, and LIB_MP4_CloseFile finishes the file for that handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.Comm
{
    /// <summary>
    /// MP4 封装库（本地 mp4 录像写入）。dataType: 1 视频帧，2 音频帧。
    /// </summary>
    public class Mp4Wite
    {
        public const string _Mp4Path = "Streamplay\\libmp4wite.dll";

        /// <summary>
        /// 音频编码，取值同 Mp4Def.eDATA_FORMAT_TYPE
        /// </summary>
        public enum AudioType
        {
            PCM = 10,
            PCMA = 11,
            PCMU = 12,
            AAC = 13,
        }

        /// <summary>
        /// outPath is marshalled as an ANSI string, so path characters outside the system code page
        /// can't reach the native call intact.
        /// </summary>
        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr LIB_MP4_Create(string outPath, int flag);

        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int LIB_MP4_SetVideoInfoEx(IntPtr handle, int timeScale, int fps, int width, int height, string videoType);

        /// <summary>
        /// audioType crosses the boundary as the enum's underlying int, so the numeric values in
        /// AudioType are what the library receives.
        /// </summary>
        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LIB_MP4_SetAudioInfoEx(IntPtr handle, int sampleRate, int channels, int timeScale, AudioType audioType);

        /// <summary>
        /// 输入音频类型（3：输入已是 PCMA，原样写入；其他：16 位 PCM，由库编码为 SetAudioInfoEx 设定的格式）
        /// </summary>
        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LIB_MP4_SetInputAudioType(IntPtr handle, int inputType);

        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LIB_MP4_WriteFile(IntPtr handle, int dataType, byte[] data, int length, long timestamp);

        [DllImport(_Mp4Path, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LIB_MP4_CloseFile(IntPtr handle);
    }
}
