using System;
using System.Runtime.InteropServices;

namespace Client.TaltaNia.dsSdk
{
    /// <summary>
    /// Raw kernel32 imports for loading a DLL and resolving exports at run time; the module handle
    /// is passed as an int.
    /// </summary>
    public class SysComm
    {
        [DllImport("kernel32.dll")]
        public static extern int LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(int hModule, [MarshalAs(UnmanagedType.LPStr)]string lpProcName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(int hModule);
    }
}
