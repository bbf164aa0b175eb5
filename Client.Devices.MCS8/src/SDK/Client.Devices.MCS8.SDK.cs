/*
 * Binds C# signatures to two native DLLs through P/Invoke with the Cdecl convention: libdevsdk
 * declares calls for setup, gateway and media connections, rooms, producers and customers that
 * push or receive audio and video, messaging, FTP transfers and talk, and SpeakerApi declares
 * audio capture and playback calls. The only managed logic is ReleaseInstance, which picks the
 * native release call matching a CloseType and logs it. Create calls hand back handles as int,
 * uint or IntPtr, which later calls take back. Callback delegates handed to native code must stay
 * referenced by the caller while that code can still call them.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.Devices.MCS8.SDK
{
    /// <summary>
    /// Every import here loads libmcs8_devsdk.dll from the relative path in _NetMediaPath and, with
    /// no CharSet given, marshals strings as ANSI, the DllImport default, so SendMsg's explicit
    /// CharSet.Ansi changes nothing. Boolean parameters, as in PauseProducer, go across as a 4-byte
    /// Win32 BOOL, while PauseCustomer takes an int flag instead. Byte arrays pass as a pointer to
    /// their first element, so the byte count travels only in the separate length argument;
    /// likewise for SendMsg, a message with non-ASCII characters can marshal to more ANSI bytes
    /// than msg.Length.
    /// </summary>
    public class libdevsdk
    {
        /// <summary>
        /// The explicit values 1 and 2 are what DoleaseInstance tests for; any other value cast to
        /// CloseType is ignored there, with no release and no log.
        /// </summary>
        public enum CloseType
        {
            MediaClient = 1,
            GatewayClient = 2
        }

        /// <summary>
        /// Declared const because attribute arguments must be compile-time constants; the path is
        /// relative, so the DLL has to be reachable under a Streamplay folder from where the
        /// process resolves it.
        /// </summary>
        public const string _NetMediaPath = @"Streamplay\libmcs8_devsdk.dll";

        //初始化
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_Init")]
        public static extern int MCS8_LIBDEVSDK_API_Init();

        //反初始化
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_Uninit")]
        public static extern void MCS8_LIBDEVSDK_API_Uninit();

        //创建媒体连接实例
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateMediaInstance")]
        public static extern IntPtr MCS8_LIBDEVSDK_API_CreateMediaInstance(string url);

        /// <summary>
        /// Takes MediaHandle by reference so the native side can write a handle into it, and also
        /// returns an IntPtr; here the two lparam values are 32-bit ints.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateMediaInstanceWithCB")]
        public static extern IntPtr MCS8_LIBDEVSDK_API_CreateMediaInstanceWithCB(ref IntPtr MediaHandle,
            string url, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        //创建媒体连接实例
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateInstance")]
        public static extern IntPtr MCS8_LIBDEVSDK_API_CreateInstance(int type);

        /// <summary>
        /// Unlike StartEx, the two callback parameters are IntPtr, so pointer-sized values, such as
        /// a GCHandle turned into an IntPtr, fit in a 64-bit process, where an int would truncate
        /// them.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_Start")]
        public static extern int MCS8_LIBDEVSDK_API_Start(IntPtr handle, string url, SDKDef.message_cb_fun fun, IntPtr lparam1, IntPtr lparam2);

        //第2个参数通道句柄
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_StartEx")]
        public static extern int MCS8_LIBDEVSDK_API_StartEx(IntPtr handle, int hGageway, string url, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        //第2个参数通道句柄
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateMediaInstanceEx")]
        public static extern int MCS8_LIBDEVSDK_API_CreateMediaInstanceEx(IntPtr hGateway, string roomId);

        //释放媒体连接实例
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_ReleaseMediaInstance")]
        public static extern void MCS8_LIBDEVSDK_API_ReleaseMediaInstance(IntPtr hMedia);

        //创建网关连接实例
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateGatewayInstance")]
        public static extern int MCS8_LIBDEVSDK_API_CreateGatewayInstance(string url);

        //创建网关连接实例，type=1-client
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateGatewayInstanceEx")]
        public static extern int MCS8_LIBDEVSDK_API_CreateGatewayInstanceEx(string ip, int port, string id, string pwd, int type);

        //创建网关连接实例，并设置消息回调。type=1-client
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateGatewayInstanceWithCB")]
        public static extern int MCS8_LIBDEVSDK_API_CreateGatewayInstanceWithCB(ref int gatewatHandle, string url, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        //释放网关连接实例
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_ReleaseGatewayInstance")]
        public static extern void MCS8_LIBDEVSDK_API_ReleaseGatewayInstance(IntPtr handle);

        //设置消息回调。fun消息回调函数。lparam1,lparam2回调带回的参数。
        //消息回调原型如下：void message_cb(int lparam1,int lparam2,int msgtype,char* pmsg,int msglen)
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetMessageCB")]
        public static extern void MCS8_LIBDEVSDK_API_SetMessageCB(IntPtr handle, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        //发送消息
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "MCS8_LIBDEVSDK_API_SendMsg")]
        public static extern int MCS8_LIBDEVSDK_API_SendMsg(IntPtr handle, string msg, int len);

        //设置FTP服务器用户名、密码
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetFTPServer")]
        public static extern int MCS8_LIBDEVSDK_API_SetFTPServer(IntPtr handle, string ip, int port, string usr, string pwd);

        //上传文件,fileFullName是文件全路径，pathOrDevid设备ID
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFile")]
        public static extern int MCS8_LIBDEVSDK_API_UploadFile(IntPtr handle, string fileFullName, string pathOrDevid);

        //下载文件,fileFullName是文件全路径，ftpFileFullName文件设备ID
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFile")]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFile(IntPtr handle, string fileFullName, string ftpFileFullName);

        //无需调用登陆服务即可直接上传图片,fileFullName是文件全路径，ftpFileFullName文件设备ID
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileS")]
        public static extern int MCS8_LIBDEVSDK_API_UploadFileS(string fileFullName, string pathOrDevid, string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        /// <summary>
        /// This overload and the one below bind to the same native entry point; the compiler picks
        /// this one when lparam1 and lparam2 are strings, marshalled as pointers to ANSI copies,
        /// and the other when they are ref ints, passed as pointers to the caller's ints.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFileS")]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFileS(string fileFullName, string ftpFileFullName,
            string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, string lparam1, string lparam2);

        /// 使用ftp传混合流参数
        /// type ftp-MSG-UPLOAD -> 2 获取流ftp-MSG-LIST -> 5 ftp-MSG-DELE ->6不会接收到回调
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileSEx")]
        public static extern int MCS8_LIBDEVSDK_API_UploadFileSEx(string fileFullName, string pathOrDevid, string pFtpFileName, string ip,
            int port, string usr, string pwd, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        /// <summary>
        /// lparam1 and lparam2 go by reference, so native code receives the addresses of the
        /// caller's ints rather than their values, as with FtpFileList and the ref-int
        /// DownloadFileS overload.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileDLS")]
        public static extern int MCS8_LIBDEVSDK_API_UploadFileDLS(int type, string fileFullName, string pathOrDevid,
            string pftpFileName, string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, ref int lparam1, ref int lparam2);

        /// <summary>
        /// The only import in libdevsdk that returns uint; its parameters match UploadFileSEx with
        /// a leading type and by-value int lparams.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileContinueTransmit")]
        public static extern uint MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(int type, string fileFullName, string pathOrDevid, string pftpFileName, string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, int lparam1, int lparam2);

        /// <summary>
        /// Same entry point as the string-lparam overload above; only the marshalling of the last
        /// two arguments differs.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFileS")]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFileS(string fileFullName, string ftpFileFullName,
            string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, ref int lparam1, ref int lparam2);

        /// <summary>
        /// Takes the FTP server details like the other standalone FTP calls but no callback, so its
        /// int return is the only result the caller gets back.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_DeleFtpFile")]
        public static extern int MCS8_LIBDEVSDK_API_DeleFtpFile(int type, string fullFileName, string ip, int port, string usr, string pwd);

        /// <summary>
        /// Takes a path plus the same server details and callback as the other standalone FTP
        /// calls, with lparam1 and lparam2 passed by reference.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_FtpFileList")]
        public static extern int MCS8_LIBDEVSDK_API_FtpFileList(int type, string path, string ip, int port, string usr, string pwd, SDKDef.message_cb_fun fun, ref int lparam1, ref int lparam2);

        /// <summary>
        /// Takes its handle as an int, unlike the IntPtr handles of the connection calls, and
        /// returns void, so stopping reports no status.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_StopFtpS")]
        public static extern void MCS8_LIBDEVSDK_API_StopFtpS(int hFtp);

        //语音对讲申请
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_ApplyTalk")]
        public static extern int MCS8_LIBDEVSDK_API_ApplyTalk(IntPtr handle);

        //设置网关配置
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetConfig")]
        public static extern int MCS8_LIBDEVSDK_API_SetConfig(int handle, byte[] msg, int msgLen, int type);

        //登录
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_Login")]
        public static extern int MCS8_LIBDEVSDK_API_Login(IntPtr handle, string user, string pwd);

        //登出
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_Logout")]
        public static extern int MCS8_LIBDEVSDK_API_Logout(IntPtr handle);

        //创建房间
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateRoom")]
        public static extern int MCS8_LIBDEVSDK_API_CreateRoom(IntPtr handle, string roomName);

        //设置视频参数
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetVideoInfo")]
        public static extern void MCS8_LIBDEVSDK_API_SetVideoInfo(IntPtr handle, SDKDef.VideoInfo vi);

        //设置音频参数
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetAudioInfo")]
        public static extern void MCS8_LIBDEVSDK_API_SetAudioInfo(IntPtr handle, SDKDef.AudioInfo ai);

        //查询房间
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_QueryRoom")]
        public static extern int MCS8_LIBDEVSDK_API_QueryRoom(IntPtr handle, string roomName);

        //进入房间
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_JoinRoom")]
        public static extern int MCS8_LIBDEVSDK_API_JoinRoom(IntPtr handle, string roomName);

        //离开房间
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_LeaveRoom")]
        public static extern void MCS8_LIBDEVSDK_API_LeaveRoom(IntPtr handle);

        //以发送推流模式进入房间。
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateProducer")]
        public static extern int MCS8_LIBDEVSDK_API_CreateProducer(IntPtr handle, string roomName);

        //停止发送推流
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CloseProducer")]
        public static extern int MCS8_LIBDEVSDK_API_CloseProducer(IntPtr handle);

        //暂停/恢复发送推流
        // typedef enum Pause
        //   {
        //      Pause_Audio = 0,
        //      Pause_Video = 1,
        //      Pause_ALL = 2,
        //   }InPause; 
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_PauseProducer")]
        public static extern void MCS8_LIBDEVSDK_API_PauseProducer(IntPtr handle, Boolean bPause, int pauseAudioOrVideo);

        //输入推流的视频数据
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_InputVideo")]
        public static extern int MCS8_LIBDEVSDK_API_InputVideo(IntPtr handle, Byte[] pdata, int data_len, long timestamp, int isIframe);

        //输入推流的音频数据
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_InputAudio")]
        public static extern int MCS8_LIBDEVSDK_API_InputAudio(IntPtr handle, Byte[] pdata, int data_len, long timestamp);

        //以接收媒体模式进入房间。
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateCustomer")]
        public static extern int MCS8_LIBDEVSDK_API_CreateCustomer(IntPtr handle, string roomName);

        //停止接收媒体
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CloseCustomer")]
        public static extern int MCS8_LIBDEVSDK_API_CloseCustomer(IntPtr handle);

        //暂停/恢复接收媒体
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_PauseCustomer")]
        public static extern void MCS8_LIBDEVSDK_API_PauseCustomer(IntPtr handle, string customerId, int bPause);

        //以发送推流模式进入房间。
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateProducerEx")]
        public static extern int MCS8_LIBDEVSDK_API_CreateProducerEx(IntPtr handle, string roomName);

        //以发送推流模式进入房间。
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateProducerChEx")]
        public static extern int MCS8_LIBDEVSDK_API_CreateProducerChEx(IntPtr handle, string channelId);

        //以发送推流模式进入房间。
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CreateProducerInf")]
        public static extern int MCS8_LIBDEVSDK_API_CreateProducerInf(IntPtr handle, string channelId, string sessionId, int streamType);

        //停止发送推流
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_CloseProducerEx")]
        public static extern int MCS8_LIBDEVSDK_API_CloseProducerEx(IntPtr handle, int hProducer);

        //暂停/恢复发送推流
        // typedef enum Pause
        //   {
        //      Pause_Audio = 0,
        //      Pause_Video = 1,
        //      Pause_ALL = 2,
        //   }InPause; 
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_PauseProducerEx")]
        public static extern void MCS8_LIBDEVSDK_API_PauseProducerEx(IntPtr handle, int hProducer, Boolean bPause, int pauseAudioOrVideo);

        //输入推流的视频数据
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_InputVideoEx")]
        public static extern int MCS8_LIBDEVSDK_API_InputVideoEx(IntPtr handle, int hProducer, Byte[] pdata, int data_len, UInt64 timestamp, int isIframe);

        //输入推流的音频数据
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_InputAudioEx")]
        public static extern int MCS8_LIBDEVSDK_API_InputAudioEx(IntPtr handle, int hProducer, Byte[] pdata, int data_len, UInt64 timestamp);

        //设置媒体流接收回调。fun数据回调函数。lparam1,lparam2回调带回的参数。
        //回调函数原型如下：void stream_data_cb(int lparam1,int lparam2,char* pdata,int data_len,int type,UINT64 timestamp,int extparam0,int extparam1)
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetStreamCB")]
        public static extern void MCS8_LIBDEVSDK_API_SetStreamCB(IntPtr handle, SDKDef.stream_data_fun fun, IntPtr lparam1, IntPtr lparam2);

        //获取与服务器连接的状态
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_GetConnectState")]
        public static extern int MCS8_LIBDEVSDK_API_GetConnectState(IntPtr handle);

        //设置协议子类型。必须在连接前设置协议子类型
        //#define Websocket_SubProtocol_JsonMsg      "json_msg"          文本消息包，采用json格式。心跳，设备注册，会话等消息校验使用websocket文本消息包
        //#define Websocket_SubProtocol_RtpMediaMsg  "rtp_media_msg"     二进制消息包，音视频采用rtp封装
        //#define Websocket_SubProtocol_JsonMediaMsg "json_media_msg"    二进制消息包，包含文本和二进制。文本是json格式，二进制为视频和音频数据
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "MCS8_LIBDEVSDK_API_SetSubProtocol")]
        public static extern void MCS8_LIBDEVSDK_API_SetSubProtocol(IntPtr handle, string protocol);

        ///释放连接实例
        ///  @param [in] void* type网关实例1,传流实例2
        ///  @param [in] void* handle网关实例1,传流实例2
        public static void ReleaseInstance(CloseType type, IntPtr handle)
        {
            DoleaseInstance(type, handle);
        }

        /// <summary>
        /// Two independent checks rather than an else-if; since the CloseType values differ, at
        /// most one branch runs, and a value outside the enum runs neither.
        /// </summary>
        private static void DoleaseInstance(CloseType type, IntPtr handle)
        {
            //关闭媒体
            if (type == CloseType.MediaClient)
            {
                MCS8_LIBDEVSDK_API_ReleaseMediaInstance(handle);
                // Written after the native release call, which returns void, so this message
                // appears whenever the branch runs; handle.ToString() prints the pointer value in
                // decimal.
                Client.Comm.LogManager.WriteWarningLog(@"【libdevsdk》DoleaseInstance】媒体连接【" + handle.ToString() + "】断开成功，" + handle.ToString() + ",type:" + type.ToString());
            }
            //关闭网关
            if (type == CloseType.GatewayClient)
            {
                // Takes IntPtr while the gateway create calls return int, so a handle stored as an
                // int has to be widened first, for example new IntPtr(h).
                MCS8_LIBDEVSDK_API_ReleaseGatewayInstance(handle);
                Client.Comm.LogManager.WriteWarningLog(@"【libdevsdk》DoleaseInstance】网关连接【" + handle.ToString() + "】断开成功，" + handle.ToString() + ",type:" + type.ToString());
            }
        }

        /// <summary>
        /// Has the same signature as ReleaseInstance, so that method can be assigned to it and the
        /// release run through a delegate call.
        /// </summary>
        public delegate void ReleaseDelegate(CloseType type, IntPtr handle);

        /// <summary>
        /// Wraps one IntPtr in a value type; a default instance holds IntPtr.Zero in hadle.
        /// </summary>
        public struct SdKHandle
        {
            public IntPtr hadle;
        }
    }

    /// <summary>
    /// Audio imports from SpeakerF.dll, loaded from the same relative Streamplay folder;
    /// InitializeEx creates an object of an E_SpeakerF_ObjectType kind and writes back a uint
    /// handle, the type every Capture_ and Play_ call takes.
    /// </summary>
    public class SpeakerApi
    {
        public const string _NetMediaPath = @"Streamplay\SpeakerF.dll";

        //对外接口函数原型
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Initialize")]
        public static extern int SpeakerF_API_Initialize(ref int pReserved);

        /// <summary>
        /// The created object comes back through ppObject as an int, 32 bits wide even in a 64-bit
        /// process; E_SpeakerF_ObjectType values cast to int fit nObjectType.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_CreateInterface")]
        public static extern int SpeakerF_API_CreateInterface(ref int ppObject, int nObjectType);

        /// <summary>
        /// Takes no handle, unlike the per-object stop and release calls.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Uninitialize")]
        public static extern int SpeakerF_API_Uninitialize();

        /// <summary>
        /// Writes the new handle into the caller's uint, which is then passed by value to
        /// SetCaptureCallBack and the Capture_ and Play_ calls.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_InitializeEx")]
        public static extern int SpeakerF_API_InitializeEx(ref uint handle, int nObjectType);

        /// <summary>
        /// pCallBack is a Capture_DataCallBack, declared Cdecl to match the native side, and
        /// pUserData1 and pUserData2 match its last two int parameters. Keep the delegate instance
        /// referenced, for example in a field, for as long as capture runs, since the garbage
        /// collector can reclaim it while native code still holds its pointer. Inside the callback,
        /// pBuffer is native memory; Marshal.Copy(pBuffer, array, 0, (int)uiBufferLength) copies it
        /// into a managed array.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_SetCaptureCallBack")]
        public static extern void SpeakerF_API_SetCaptureCallBack(uint handle, Capture_DataCallBack pCallBack, int pUserData1, int pUserData2);

        /// <summary>
        /// The format arguments mirror the WAVEFORMATEX fields, where wFormatTag 1 is PCM; the data
        /// rate is nSamplesPerSec × nChannel × wBitsPerSample / 8, e.g. 8000 × 1 × 16 / 8 = 16000
        /// bytes per second, so 20 ms of audio is 320 bytes. The bool result is marshalled from a
        /// 4-byte BOOL.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Capture_Start")]
        public static extern bool SpeakerF_API_Capture_Start(uint handle, UInt16 wFormatTag, UInt16 nChannel, uint nSamplesPerSec, UInt16 wBitsPerSample, uint uiBufferLength);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Capture_Stop")]
        public static extern bool SpeakerF_API_Capture_Stop(uint handle);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Capture_Release")]
        public static extern void SpeakerF_API_Capture_Release(uint handle);

        /// <summary>
        /// Takes the same format arguments as Capture_Start, plus uiBufferCount.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_Start")]
        public static extern bool SpeakerF_API_Play_Start(uint handle, UInt16 wFormatTag, UInt16 nChannel, uint nSamplesPerSec, UInt16 wBitsPerSample, uint uiBufferLength, uint uiBufferCount);

        /// <summary>
        /// The volume is a UInt16, so it ranges from 0 to 65535; Play_GetVolumn returns the same
        /// type.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_SetVolumn")]
        public static extern bool SpeakerF_API_Play_SetVolumn(uint handle, UInt16 usVolumn);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_GetVolumn")]
        public static extern UInt16 SpeakerF_API_Play_GetVolumn(uint handle);

        /// <summary>
        /// The array passes as a pointer to its first element, so uiBufferLength, not the array's
        /// own length, tells the native side how many bytes to take; it must not exceed
        /// pBuffer.Length.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_InputData")]
        public static extern bool SpeakerF_API_Play_InputData(uint handle, Byte[] pBuffer, uint uiBufferLength);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_Stop")]
        public static extern bool SpeakerF_API_Play_Stop(uint handle);

        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_ResetBuffer")]
        public static extern bool SpeakerF_API_Play_ResetBuffer(uint handle);

        /// <summary>
        /// bPause is marshalled as a 4-byte BOOL, the default for bool parameters.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SpeakerF_API_Play_Pause")]
        public static extern bool SpeakerF_API_Play_Pause(uint handle, bool bPause);

        /// <summary>
        /// Binds to a native export named just Release, separate from SpeakerF_API_Capture_Release,
        /// and takes the same uint handle.
        /// </summary>
        [DllImport(_NetMediaPath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Release")]
        public static extern void Release(uint handle);

        /// <summary>
        /// Values 0 and 1; cast to int, they fit the nObjectType parameter of CreateInterface and
        /// InitializeEx.
        /// </summary>
        public enum E_SpeakerF_ObjectType
        {
            E_SpeakerF_ObjectType_Capture = 0,
            E_SpeakerF_ObjectType_Play = 1
        }

        public enum E_SpeakerF_ErrorCode
        {
            E_SpeakerF_ErrorCode_Succeed = 0,
            E_SpeakerF_ErrorCode_UnInitialize = 0x4001,
            /// <summary>
            /// Derived from the member above: 0x4001 + 1 = 0x4002, or 16386; Unknow below is
            /// 0x4FFF, or 20479, and Succeed is 0.
            /// </summary>
            E_SpeakerF_ErrorCode_InvalidParameter = (E_SpeakerF_ErrorCode_UnInitialize + 1),
            E_SpeakerF_ErrorCode_Unknow = 0x4FFF
        }

        /// <summary>
        /// Capture_DataCallBack
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Capture_DataCallBack(IntPtr pBuffer, uint uiBufferLength, int pUserData1, int pUserData2);
    }
}
