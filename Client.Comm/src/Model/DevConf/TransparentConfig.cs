using System.Runtime.InteropServices;

namespace Client.Comm.Model.DevConf
{
    /// <summary>
    /// 透明通道配置参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TransparentConfig
    {
        /// <summary>
        /// 实际配置参数数据字节数
        /// </summary>
        public int nLength;

        /// <summary>
        /// 配置参数数据缓冲区
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] cBuffer;
    }
}
