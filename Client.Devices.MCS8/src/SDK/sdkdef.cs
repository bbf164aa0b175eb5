/*
 * Holds the managed mirrors of the native SDK's message codes, callback signatures and
 * fixed-layout structures. Every struct field that holds a string or array uses MarshalAs, so the
 * struct has a fixed native size and can be copied to or from an unmanaged block. MessageTypeInfo
 * carries a MessageType member, which links that struct to the second enum. The two delegates
 * define how native code calls back with a message pointer and length, or with a media buffer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Client.Devices.MCS8.SDK
{
    public class SDKDef
    {
        public enum eDEV_SDK_MSG
        {
            //系统消息0-50000
            NONE = 0,//无效消息
            /// <summary>
            /// Members after this one increase by one from 0x10000, so CONNECT2CORE_SUC is 0x10001
            /// and CONNECT2CORE_EXIT is 0x10002.
            /// </summary>
            DEV_SDK_MSG_UNDEFINE = 0X10000,
            DEV_SDK_MSG_CONNECT2CORE_SUC,//成功连接到CORE服务器；
            DEV_SDK_MSG_CONNECT2CORE_EXIT,//与CORE的连接断开；
            DEV_SDK_MSG_CONNECT2CORE_FAILED,//连接CORE服务器失败；
            DEV_SDK_MSG_CONNECT2MEDIA_SUC,//成功连接到media服务器；
            DEV_SDK_MSG_CONNECT2MEDIA_EXIT,//与media的连接断开；
            DEV_SDK_MSG_CONNECT2MEDIA_FAILED,//连接media服务器失败；
            DEV_SDK_MSG_LOGIN_SUCCESS,//登录节点服务器成功；
            DEV_SDK_MSG_LOGIN_FAILED,//登录节点服务器失败；
            DEV_SDK_MSG_COMMAND_MSG,//透传消息；
            DEV_SDK_MSG_SET_CONFIG_RESP,
            DEV_SDK_MSG_DET_CONFIG_RESP,
            DEV_SDK_MSG_TRANSPARENT,
            DEV_SDK_MSG_CONNECT_FTP_SERVER_FAILD,
            DEV_SDK_MSG_CONNECT_FTP_SERVER_SUC,
            DEV_SDK_MSG_LOGIN_FTP_SERVER_FAILD,
            DEV_SDK_MSG_LOGIN_FTP_SERVER_SUC,
            DEV_SDK_MSG_UPLOAD_FILE_FAILED,
            DEV_SDK_MSG_UPLOAD_FILE_COMPLETED,
            DEV_SDK_MSG_UPLOAD_FILE_PROGRESS,
            DEV_SDK_MSG_UPLOAD_OPHONE_FAILED,
            DEV_SDK_MSG_UPLOAD_OPHONE_COMPLETED,
            DEV_SDK_MSG_DOWNLOAD_FILE_FAILED,
            DEV_SDK_MSG_DOWNLOAD_FILE_COMPLETED,
            DEV_SDK_MSG_DOWNLOAD_FILE_PROGRESS,
            DEV_SDK_MSG_ROOM_INFO,
            DEV_SDK_MSG_JOIN_ROOM_SUC,
            DEV_SDK_MSG_JOIN_ROOM_FAILED,
            DEV_SDK_MSG_START_VIDEO,
            DEV_SDK_MSG_CREATE_VIDEO_ERR,
            DEV_SDK_MSG_START_AUDIO,
            DEV_SDK_MSG_CREATE_AUDIO_ERR,
            DEV_SDK_MSG_CREATE_CUSTOMER_SUC,
            DEV_SDK_MSG_CREATE_CUSTOMER_FAILED,
            DEV_SDK_MSG_LEAVE_ROOM_SUC,
            DEV_SDK_MSG_LEAVE_ROOM_FAILED,
            DEV_SDK_MSG_NEW_CUSTOMER,
            DEV_SDK_MSG_SPEAKER_MEDIA_INFO,
            DEV_SDK_MSG_SPEAKER_ALLOW,
            DEV_SDK_MSG_SPEAKER_FORBIDDEN,
            DEV_SDK_MSG_FTP_FILE_LIST,			//收到CORE服务器传过来的文件名列表
				         /// <summary>
				         /// This is the last auto-numbered member. It sits 41 steps past 0x10000,
				         /// so its value is 0x10029.
				         /// </summary>
				         DEV_SDK_MSG_FTP_FILE_CONTINUE_TRANSMIT,		//获取历史文件后启动传输
            //UC_DevUpgrade 用的上传消息名
            MCS8_DSK_MSG_UPLOAD_FILE_FAIL = DEV_SDK_MSG_UPLOAD_FILE_FAILED,
            /// <summary>
            /// These aliases share the value of the member they name. A switch cannot list both an
            /// alias and its target as separate cases, and Enum.ToString may return either name.
            /// </summary>
            MCS8_DSK_MSG_UPLOAD_FILE_SUCCESS = DEV_SDK_MSG_UPLOAD_FILE_COMPLETED,
            MCS8_DSK_MSG_UPLOAD_FILE_INFO = DEV_SDK_MSG_UPLOAD_FILE_PROGRESS,
            MCS8_DSK_MSG_UPLOAD_MODULE_FAIL = DEV_SDK_MSG_UPLOAD_OPHONE_FAILED,
            MCS8_DSK_MSG_UPLOAD_MODULE_SUCCESS = DEV_SDK_MSG_UPLOAD_OPHONE_COMPLETED,
        };


        /// <summary>
        /// Structs default to sequential layout, so field order here must match the native
        /// declaration. bValid is an int rather than bool to keep a 4-byte integer slot.
        /// </summary>
        public struct AudioInfo
		{
            public int bValid;
            public int payload_type;
            public int type;
			/// <summary>
			/// track is an inline 1024-byte array. Marshaling it out requires the managed array to
			/// have exactly SizeConst elements, and reading it back always yields 1024 bytes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=1024)]
            public byte[]   track;
            /// <summary>
            /// The struct has no CharSet, so this is a 32-byte ANSI block. A longer string is cut
            /// to 31 characters to leave room for the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string encoding_name;
			public int clock_rate;
			public int channel;
		};

        /// <summary>
        /// Uses the same inline-field rules as AudioInfo, but track comes after the size fields
        /// here, so the two layouts differ.
        /// </summary>
        public struct VideoInfo
		{
			public int bValid;
			public int payload_type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string encoding_name;
			public int clock_rate;
			public int  nfps;
			public int  width;
			public int  height;
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=1024)]
			public  byte[] track;
			public int framecount;
            public int streamType;
		}

        /// <summary>
        /// Its four inline strings take 64 + 32 + 32 + 32 = 160 bytes, and with the port the struct
        /// is 164 bytes.
        /// </summary>
        public struct FTP_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string ftpIp;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string usr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string pwd;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string path;
            public int ftpPort;

        };

        /// <summary>
        /// With ANSI inline strings and 4-byte ints, Marshal.SizeOf gives 784 bytes. ftpInfo starts
        /// at offset 520, and mediaPrivatePort ends the struct at 780–784.
        /// </summary>
        public struct SpeakerMediaInfo
		{
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string  userName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string  devid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string  name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string  defaultGroup;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string mediaIP;
			public int      		    mediaPort;

			public int            	    GroupType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string     token;
			/// <summary>
			/// This is nested by value, so the 164 bytes of FTP_INFO are laid out inline here
			/// rather than as a pointer.
			/// </summary>
			public FTP_INFO			ftpInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string     clientName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string    MediaPrivateIp;
			public int				mediaPrivatePort;
		};

        public struct NewCustomerInfo
        {

	        public int            payloadType;

	        public int            channel;

	        /// <summary>
	        /// ssrc is uint, so values above int.MaxValue keep their bit pattern. stream_data_fun
	        /// also passes ssrc as uint.
	        /// </summary>
	        public uint           ssrc;

	        public int            clockRate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string deviceId;		//json_data(NOTIFY)中的notification.targetId
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string producerId;	//生产者Id
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string id;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string kind;		//ENUM rtpParametersTypes
        };

        /// <summary>
        /// lparam is IntPtr, so the offsets after it depend on process bitness. lparam sits at
        /// offset 76 in a 32-bit process and at 80 in a 64-bit one, where it aligns to 8.
        /// </summary>
        public struct MessageTypeInfo
        {
            public int id;
            /// <summary>
            /// An enum field marshals as its underlying int: 4 bytes holding a value from 0x2000
            /// upward.
            /// </summary>
            public MessageType type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string ip;
            public int  port;
            public IntPtr lparam;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string channelId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string sessionId;
            public int streamType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string productId;
        };

        /// <summary>
        /// fileSize and offset are uint, which caps both at 4,294,967,295.
        /// </summary>
        public struct TransportFileInfo
        {
	        //文件大小
	        public uint	fileSize;
	        //偏移位置
	        public uint	offset;
	        //文件名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
            public string	fileFullName;
	        //远程文件名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
	        public string	ftpFullName;
            };
        public enum MessageType
        {
            /// <summary>
            /// Counting continues from 0x2000, so Create_Product_A is 0x2001 and the last member,
            /// HeartBeat_RES, is 0x200F.
            /// </summary>
            eMessageType_NULL = 0x2000,
            eMessageType_Create_Product_A,
            eMessageType_Create_Product_V,
            eMessageType_Create_Plain_Transport_A,
            eMessageType_Create_Plain_Transport_V,
            eMessageType_Room_info,
            eMessageType_Join_Room_P,
            eMessageType_Join_Room_C,
            eMessageType_Create_Customer_Transport_A,
            eMessageType_Create_Customer_Transport_V,
            eMessageType_Connect_Customer_V,
            eMessageType_Connect_Customer_A,
            eMessageType_Customer, //远程讯问
            eMessageType_HolePunching,//NAT穿透，前端主动向media发起创建proaudio和provideo，media接收到建立通道后主动呼叫前端；
            eMessageType_SpeakApply,
            eMessageType_HeartBeat_RES //心跳响应
        };
        /// <summary>
        /// msg arrives as a raw pointer with its length, so the receiver has to copy or marshal the
        /// payload itself, for example with Marshal.PtrToStructure into one of the structs above. A
        /// delegate instance handed to native code must stay referenced by managed code while
        /// native code may still call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate int message_cb_fun(int type, IntPtr msg, int msglen, IntPtr lparam1, IntPtr lparam2);
        /// <summary>
        /// encoding_name is marshaled from a native string on each call. uTS and ssrc are unsigned
        /// 32-bit values.
        /// </summary>
        public delegate int stream_data_fun(IntPtr pdata, int datalen, uint uTS, int streamType, int subtype, uint ssrc, string encoding_name,
                        int lparam1, int lparam2);
    };
}
