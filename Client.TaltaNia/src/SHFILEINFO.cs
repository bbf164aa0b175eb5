/*
 * Mirrors the shell's file-info record so the marshaller can fill it. It uses sequential layout
 * and the platform character set, and the two strings are inline fixed buffers of 260 and 80
 * characters, so longer text is cut off.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.TaltaNia
{
    /// <summary>
    /// File information filled by Win32.SHGetFileInfo (shell32 SHFILEINFO layout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
