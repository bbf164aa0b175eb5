/*
 * Binds a native echo-cancellation library through P/Invoke. webrtc_aec3_create_ex returns a
 * handle, webrtc_aec3_cancel_echo takes that handle for each frame pair, and webrtc_aec3_destroy
 * releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.Comm.noise
{
    public class AEC3
    {
        public const string _sdkPath = "Streamplay\\webrtc_aec3.dll";
        /// <summary>
        /// Cdecl must match the calling convention of the native exports, or the stack is left
        /// unbalanced after each call.
        /// </summary>
        [DllImport(_sdkPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr webrtc_aec3_create_ex(int clock_rate,
                                                          int channel_count,
                                                          int samples_per_frame,
                                                          int tail_ms,
                                                          int options);
        [DllImport(_sdkPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 webrtc_aec3_destroy(IntPtr p_entity);
        [DllImport(_sdkPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int webrtc_aec3_cancel_echo(IntPtr p_entity, 
                                                         byte[] recv_frame,
                                                         byte[] play_frame);
        /// <summary>
        /// The string return is copied from a native pointer to a static string, which is left unfreed.
        /// </summary>
        public static string webrtc_get_version()
        {
            // PtrToStringAnsi returns null when the native pointer is zero.
            return Marshal.PtrToStringAnsi(webrtc_get_version_native());
        }
        /// <summary>
        /// EntryPoint binds this private import to the native export named webrtc_get_version,
        /// which leaves that name free for the managed wrapper above.
        /// </summary>
        [DllImport(_sdkPath, EntryPoint = "webrtc_get_version", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr webrtc_get_version_native();
    }
}
