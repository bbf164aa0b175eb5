using System;
using System.Runtime.InteropServices;

namespace Client.TaltaNia.dsSdk
{
    /// <summary>
    /// Raw kernel32 imports for loading a DLL and resolving exports at run time; the module handle
    /// is passed as an IntPtr.
    /// </summary>
    public class SysComm
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)]string lpProcName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
    }
}
