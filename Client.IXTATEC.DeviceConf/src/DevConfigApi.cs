using System;
using System.Runtime.InteropServices;

namespace Client.IXTATEC.DeviceConf
{
    /// <summary>
    /// SDK接口
    /// </summary>
    public class DevConfigApi
    {
        #region 结构体
        /// <summary>
        /// 解码音频数据结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Decoder_Audio
        {
            /// <summary>
            /// 音频数据指针
            /// </summary>
            public int pBuffer;
            /// <summary>
            /// 音频数据的长度
            /// </summary>
            public Int32 nLength;
        };

        /// <summary>
        /// 解码视频数据结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Decoder_Video
        {
            /// <summary>
            /// Y分量数据地址
            /// </summary>
            public int pY;
            /// <summary>
            /// Y分量数据的长度
            /// </summary>
            public Int32 nPitchY;
            /// <summary>
            /// U分量数据的地址
            /// </summary>
            public int pU;
            /// <summary>
            /// U分量数据的长度
            /// </summary>
            public Int32 nPitchU;
            /// <summary>
            /// V分量数据的地址
            /// </summary>
            public int pV;
            /// <summary>
            /// V分量数据的长度
            /// </summary>
            public Int32 nPitchV;
        }


        /// 广播设备返回数据结构
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GS_RECVPARAM
        {
            /// <summary>
            /// 360 raw bytes received from a broadcast reply.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 360)]
            public byte[] data;
        }

        /// 广播设备返回数据结构
        public struct GS_RECVPARAM_INFO
        {
            /// <summary>
            /// No StructLayout here, so default sequential packing applies. The offset comments
            /// assume packing of 1, and actual field offsets can differ from them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] message;				// offset=0, length = 12
            public byte msg_type;				// offset=12, length = 1
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] dev_type;				// offset=16, length = 10
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] dev_model;				// offset=36, length = 16
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string ip_value;				// offset=56, length = 30
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] mac_value;				// offset=86, length = 7
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string netmask_value;		// offset=93, length = 30
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string dev_name;				// offset=123, length = 64
            public short web_port;				// offset=187, length = 2
            public short rtsp_port;				// offset=189, length = 2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ver_hardware;			// offset=191, length = 16
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dev_id;				// offset=207, length = 4
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string hardware_reserve;	// offset=211, length = 12
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ver_software;			// offset=223, length = 32
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] uc_reserve;			// offset=255, length = 10
            /// <summary>
            /// Offset not given; follows uc_reserve.
            /// </summary>
            public Int32 session_id;    // default=0 网关注册时启用
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 112)]
            public byte[] ver_kernel;				// offset=269, length = 112
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string GateWayAddr;				// offset=381, length = 16
        };


        /// <summary>
        /// Pack 1 makes the offsets here match the comments exactly: 12 + 1 + 30 + 2 gives
        /// session_id at 45.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GS_BROADPARAM_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public     string message;				// offset=0, length = 12  

            public    byte msg_type;				// offset=12, length = 	1

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string ipaddress;             // offset=13,length=30

            /// <summary>
            /// The value 0xFFFF in this field marks a broadcast packet.
            /// </summary>
            public    short local_port;				// offset=43, length = 2  0xFFFF表示广播包

            public    int session_id; // default=0
        };


        /// <summary>
        /// msg_type 网关注册消息类型
        /// </summary>
        public enum E_MSG_TYPE
        {
            /// <summary>
            /// Numbering starts at 1 rather than 0.
            /// </summary>
            E_MSG_TYPE_NULL = 1,						// 无
            E_MSG_TYPE_CONNECT = 2,						// 设备请求注册网关
            E_MSG_TYPE_LOGIN = 3,						// 网关成功注册设备
            E_MSG_TYPE_TOKEN = 4,						// 断开设备后网关与设备的token不同
            E_MSG_TYPE_SOCKET_DISCONNECT = 5,			// 断开设备后网关与设备的连接
        };

        /// <summary>
        /// 解码视频类型结构体
        /// </summary>
        public enum E_DecodedType
        {
            /// <summary>
            /// 无效
            /// </summary>
            E_DecodedType_Invalid = 0,
            /// <summary>
            /// YV12格式
            /// </summary>
            E_DecodedType_YV12 = 1,
            /// <summary>
            /// 422格式
            /// </summary>
            E_DecodedType_YUYV = 2,
            /// <summary>
            /// RGB24格式
            /// </summary>
            E_DecodedType_RGB24 = 3,
            /// <summary>
            /// RGB16格式
            /// </summary>
            E_DecodedType_RGB16 = 4,
            /// <summary>
            /// 音频-压缩
            /// </summary>
            E_DecodedType_Auido_Compress = 256,
            /// <summary>
            /// 音频-8块位
            /// </summary>
            E_DecodedType_Audio_PCM_8 = 257,
            /// <summary>
            /// 音频-16块位
            /// </summary>
            E_DecodedType_Audio_PCM_16 = 258,
            /// <summary>
            /// H264
            /// </summary>
            E_DecodedType_H264 = 259,
            /// <summary>
            /// H265
            /// </summary>
            E_DecodedType_H265 = 260,
        };
        #endregion
        /// <summary>
        /// SDK路径
        /// </summary>
        public const string _SDKDllPath = "Streamplay\\serialstreamsdk.dll";
        #region SDK封装方法
        /// <summary>
        /// SDK的初始方法
        /// </summary>
        /// <returns>成功：0，失败：失败的错误码</returns>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SERIALSTREAMSDK_Init();


        /// <summary>
        /// SDK的反初始方法
        /// </summary>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SERIALSTREAMSDK_Uninit();

        /// <summary>
        /// 搜索设备 广播搜索开始
        /// </summary>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SERIALSTREAMSDK_SearchDevices(broadcast_data_cb fun, int lparam);


        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns>句柄指针</returns>
        [DllImport(_SDKDllPath)]
        public static extern int SERIALSTREAMSDK_CreateConfigInstance();


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="instance">SDK初始句柄</param>
        /// <param name="usr">用户</param>
        /// <param name="pwd">密码</param>
        /// <param name="devIP">对象的IP地址</param>
        /// <param name="devPort">对象IP的端口</param>
        /// <param name="fun">接收回调</param>
        /// <param name="msg_fun">消息回调</param>
        /// <param name="lparam">自定义参数</param>
        /// <returns>成功：0 失败：失败的错误码</returns>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SERIALSTREAMSDK_InitConfigInstance(int instance, string usr,
            string pwd, string devIP, int devPort, dev_config_recv_cb fun, dev_message_cb msg_fun, int lparam);

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="instance">SDK实例</param>
        /// <param name="pbuf">发送的数据</param>
        /// <param name="len">数据长度</param> 
        /// <returns>成功：0 ： 失败：失败的错误码</returns>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SERIALSTREAMSDK_SetConfig(int instance, byte[] pbuf, int len);

        /// <summary>
        /// 反初始化
        /// </summary>
        /// <param name="instance">SDK实例</param>
        [DllImport(_SDKDllPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SERIALSTREAMSDK_ReleaseConfigInstance(int instance);





        /// <summary>
        /// 打开实时流
        /// </summary>
        /// <param name="url">nullptr 或者 URL，当该参数为nullptr时候，采用Config传入函数的ip地址以及开发平台定义的端口9999</param>
        /// <param name="usr">用户名</param>
        /// <param name="pwd">密码</param>
        /// <returns>成功并且返回实例句柄 失败返回0</returns>
        /// 注意：例子传入URL格式：http://192.168.0.201:9999，IP为IP8000提供的IP地址
        [DllImport(_SDKDllPath)]
        public static extern int SERIALSTREAMSDK_OpenRealStream(string url, string usr, string pwd);

        /// <summary>
        /// 关闭实时流连接
        /// </summary>
        /// <param name="handle">实时流句柄</param>
        [DllImport(_SDKDllPath)]
        public static extern void SERIALSTREAMSDK_CloseRealStream(int handle);

        /// <summary>
        /// 反初始化
        /// </summary>
        /// <param name="handle">打开实时流返回的句柄</param>
        [DllImport(_SDKDllPath)]
        public static extern void SERIALSTREAMSDK_ReleaseRealStreamHandle(int handle);


        /// <summary>
        /// 设置解码数据的回调
        /// </summary>
        /// <param name="handle">实时流的句柄</param>
        /// <param name="pFun">解码数据回调函数地址</param>
        /// <param name="lparam1">自定义数据1</param>
        /// <param name="lparam2">自定义数据2</param>
        [DllImport(_SDKDllPath)]
        public static extern void SERIALSTREAMSDK_SetConverDataCallback(Int32 handle, Decoded_data_cb pFun, int lparam1, int lparam2);



        /// <summary>
        /// 设置RGB格式转换属性
        /// </summary>
        /// <param name="handle">实时流的句柄</param>
        /// <param name="eType">RGB类型</param>
        [DllImport(_SDKDllPath)]
        public static extern void SERIALSTREAMSDK_SetEnableRGB(Int32 handle, E_DecodedType eType);

        /// <summary>
        /// 用于处理解码回调函数
        /// </summary>
        /// <param name="pData">数据包指针</param>
        /// <param name="eType">数据类型回调</param>
        /// <param name="lWidth">视频长度，音频长度</param>
        /// <param name="lHeight"></param>
        /// <param name="lUserData1">自定义数据1</param>
        /// <param name="lUserData2">自定义数据2</param>
        public delegate void Decoded_data_cb(IntPtr pData,
            E_DecodedType eType,
            Int32 lWidth,
            Int32 lHeight,
            Int32 lUserData1,
            Int32 lUserData2);

        /// <summary>
        /// 设置解码后的数据是否需要打开原始数据
        /// </summary>
        /// <param name="handle">实时流的句柄</param>
        /// <param name="bSrc">是否为原始数据</param>
        [DllImport(_SDKDllPath)]
        public static extern void SERIALSTREAMSDK_SetSrcData(Int32 handle, Int32 bSrc);



        #endregion

        #region 委托
        /// <summary>
        /// 配置回调函数
        /// </summary>
        /// <param name="buf">字符串</param>
        /// <param name="len">字符串长度</param>
        /// <param name="lparam">自定义参数</param>
        public delegate void dev_config_recv_cb(Int32 buf, Int32 len, Int32 lparam);

        /// <summary>
        /// 消息回调函数委托
        /// </summary>
        /// <param name="cmdType">代表消息类型，请参考E_MSG_TYPE枚举</param>
        /// <param name="message">正确执行完命令则回复200</param>
        /// <param name="lparam">自定义参数</param>
        public delegate void dev_message_cb(Int32 cmdType, Int32 message, Int32 lparam);

        /// <summary>
        /// 广播回调委托
        /// </summary>
        /// <param name="info">GS_RECVPARAM_INFO指针</param>
        /// <param name="lparam">自定义参数</param>
        public delegate void broadcast_data_cb(Int32 info, Int32 lparam);
        #endregion

    }
}
