using System;
using System.Runtime.InteropServices;

namespace RNNoise.NET
{
    /// <summary>
    /// P/Invoke half of the vendored RNNoise.NET: the rnnoise library's state functions.
    /// </summary>
    internal static class Native
    {
        private const string Lib = "rnnoise";

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr rnnoise_create(IntPtr model);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)]
        public static extern void rnnoise_destroy(IntPtr state);
    }
}
