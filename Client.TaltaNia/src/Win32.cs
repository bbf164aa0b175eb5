using System;
using System.Runtime.InteropServices;

namespace Client.TaltaNia
{
    /// <summary>
    /// shell32 entry points and flags used to look up file icons.
    /// </summary>
    class Win32
    {
        // Constants that we need in the function call

        /// <summary>
        /// 获取文件信息标志：返回图标
        /// </summary>
        public const uint SHGFI_ICON = 0x100;

        /// <summary>
        /// SHGFI_LARGEICON is 0, so SHGFI_ICON on its own returns the large icon. OR in
        /// SHGFI_SMALLICON to get the small one.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x0;    // 'Large icon
        public const uint SHGFI_SMALLICON = 0x1;    // 'Small icon

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("shell32.dll")]
        public static extern uint ExtractIconEx(string lpszFile, int nIconIndex,
        int[] phiconLarge, int[] phiconSmall, uint nIcons);
    }
}
