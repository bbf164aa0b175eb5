/*
 * Declares P/Invoke entry points into the native libmcs8_devsdk.dll for file transfer: setting a
 * server on a handle, uploading and downloading with or without a handle, a two-step DLS upload, a
 * TLS download, deletion, listing and stopping. The variants that take server address and
 * credentials also take a message_cb_fun callback and report their outcome through it with
 * eDEV_SDK_MSG codes.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.TaltaNia
{
    public class libdevsdk
    {
        /// <summary>
        /// 改成你自己主控sdk路径
        /// </summary>
        public const string _NetMediaPath = "Streamplay\\libmcs8_devsdk.dll";

        /// <summary>
        /// No CharSet is given on these imports, so string arguments are marshaled as ANSI. The
        /// relative _NetMediaPath is found through the standard Windows DLL search, which starts
        /// with the application's directory.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_SetFTPServer", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_SetFTPServer(int handle, String ip, Int32 port, String usr, String pwd);

        /// <summary>
        /// Takes only a handle and two paths; unlike the S variants, no server address or
        /// credentials are passed.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFile",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_UploadFile(int handle, string fileFullName, string pathOrDevid);

        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFile(int handle, string fileFullName, string ftpFileFullName);

        /// <summary>
        /// Each call carries ip, port, user and password itself, with lparam1 and lparam2 passed by
        /// value beside the callback.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileS",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_UploadFileS(string fileFullName, string pathOrDevid, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);

        /// <summary>
        /// Shares its entry point with the ref overload further down; C# picks this one when the
        /// caller passes plain ints.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFileS", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFileS(string fileFullName, string ftpFileFullName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);
        /// <summary>
        /// Like UploadFileS, but with an extra pFtpFileName naming the file on the server. The DLS
        /// pair that follows is called in order: UploadFileDLS first, then
        /// UploadFileContinueTransmit, which has the identical parameter list, only after it
        /// succeeds. Both return uint.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileSEx", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_UploadFileSEx(string fileFullName,/*多级目录*/string pathOrDevid, string pFtpFileName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);

        /// 扩充DLS外发功能
        /// 修改步骤：
        /// 1: 该函数用来申请远程DLS服务器数据空间
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileDLS", CallingConvention = CallingConvention.Cdecl)]
        /// <param name="fileFullName">本地文件路径 c:/a.pdf</param>
        /// <param name="pftpFileName">转换之后名称</param>
        public static extern uint MCS8_LIBDEVSDK_API_UploadFileDLS(Int32 type, string fileFullName,/*多级目录*/string pathOrDevid, string pftpFileName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);
        /// 2: 如果上面函数返回成功说明有上传空间，此时需要继续调用该函数传输数据
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_UploadFileContinueTransmit", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(Int32 type, string fileFullName,/*多级目录*/string pathOrDevid, string pftpFileName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);
        /// 
        /// 一、文件下载（参数分析）
        /// 返回值（从消息中判断）
        /// fileFullName 文件下载到本地路径（下载生成的本地路径，与SetFTPServer时传入相同ftp路径相同。
        /// 如服务器上路径为 /ceshi/user1/1.mp4，fileFullName = user1/1.mp4），外部调用者播放器播放此路径文件即可播放。
        /// ftpFileFullName 需要下载的文件在ftp服务器上的路径，如C4123 / RecordingPackage / 1687259351396031 / 1.mp4
        /// ip：ftp服务器ip（目前测试阶段需要ip带https://前缀，后续没有前缀）
        /// port：ftp服务器端口，https默认443
        /// usr:连接ftp服务器的用户名
        /// pwd:连接ftp服务器的密码
        /// 
        /// 回调消息和参数
        /// DEV_SDK_MSG_DOWNLOAD_FILE_FAILED = 0x10016  下载失败
        /// DEV_SDK_MSG_DOWNLOAD_FILE_COMPLETED = 0x10017  下载成功，会上报lparam1为下载文件的大小
        /// DEV_SDK_MSG_DOWNLOAD_FILE_PROGRESS = 0x10018  下载进度，会上报（lparam1，lparam2）为（下载大小，文件总大小），以此可以计算下载进度
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFileTLS", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MCS8_LIBDEVSDK_API_DownloadFileTLS(Int32 type, string fileFullName, string ftpFileFullName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun, int lparam1, int lparam2);

        /// <summary>
        /// Receives a message code in type, such as the eDEV_SDK_MSG values, an unmanaged msg
        /// pointer with its length, and two numbers. For a download progress report of lparam1 =
        /// 25000 and lparam2 = 100000, progress is 25000 * 100 / 100000 = 25%; use long for that
        /// product on large files. The delegate instance must stay referenced while native code may
        /// still call it, or the garbage collector can collect it.
        /// </summary>
        public delegate int message_cb_fun(Int32 type, IntPtr msg, Int32 msglen, Int32 lparam1, Int32 lparam2);

        /// 扩充DLS外发功能
        /// 同步下载文件接口
        /// 只有在回调返回下载成功后函数才返回
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_DownloadFileS",
       CallingConvention = CallingConvention.Cdecl)]
        public static extern int MCS8_LIBDEVSDK_API_DownloadFileS(String fileFullName, String ftpFileFullName, string ip, Int32 port, String usr, String pwd, message_cb_fun fun,
        ref int lparam1, ref int lparam2);

        /// <summary>
        /// 扩充DLS外发功能
        /// 删除ftp指定文件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fullFileName">ftp服务器上文件路径</param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="usr"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_DeleFtpFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MCS8_LIBDEVSDK_API_DeleFtpFile(Int32 type, string fullFileName,
        string ip, Int32 port, String usr, String pwd);

        /// <summary>
        /// lparam1 and lparam2 go by reference here. The enum's file-list notification code is
        /// DEV_SDK_MSG_FTP_FILE_LIST, 0x10028.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_FtpFileList", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MCS8_LIBDEVSDK_API_FtpFileList(Int32 type, string path,
        string ip, Int32 port, String usr, String pwd, message_cb_fun fun, ref int lparam1, ref int lparam2);

        /// <summary>
        /// Returns nothing, so there is no status to check after stopping.
        /// </summary>
        [DllImport(_NetMediaPath, EntryPoint = "MCS8_LIBDEVSDK_API_StopFtpS",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern void MCS8_LIBDEVSDK_API_StopFtpS(int hFtp);

        /// <summary>
        /// Sequential ANSI layout: two 4-byte counters, then two inline 128-byte character arrays,
        /// 264 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TransportFileInfo
        {
            public UInt32 fileSize;
            public UInt32 offset;
            /// <summary>
            /// ByValTStr stores the string inline; with the trailing null, only 127 ANSI characters
            /// fit, and longer paths are cut off when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String fileFullName;
            /// <summary>
            /// Same 128-byte limit for the server-side path. Changing either SizeConst shifts the
            /// layout, which must match the native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String ftpFullName;
        }

        /// <summary>
        /// Values are implicit and consecutive from 0x10000, so each code depends on its position.
        /// DEV_SDK_MSG_DOWNLOAD_FILE_FAILED is the 23rd member and equals 0x10016, matching the
        /// codes listed on DownloadFileTLS. Inserting, removing or reordering a member shifts every
        /// later code away from what the native library sends.
        /// </summary>
        public enum eDEV_SDK_MSG
        {
            DEV_SDK_MSG_UNDEFINE = 0x10000,
            DEV_SDK_MSG_CONNECT2CORE_SUC, 		                // 连接core成功
            DEV_SDK_MSG_CONNECT2CORE_EXIT, 		                // 与core的连接已断开
            DEV_SDK_MSG_CONNECT2CORE_FAILED,	 	            // 连接core失败
            DEV_SDK_MSG_CONNECT2MEDIA_SUC,                      // 连接media成功
            DEV_SDK_MSG_CONNECT2MEDIA_EXIT,                     // 与media的连接已断开     
            DEV_SDK_MSG_CONNECT2MEDIA_FAILED,                   // 连接media失败
            DEV_SDK_MSG_LOGIN_SUCCESS, 			                // 设备登录core成功
            DEV_SDK_MSG_LOGIN_FAILED, 			                // 设备登录core失败
            DEV_SDK_MSG_COMMAND_MSG, 			                // 命令处理返回值
            DEV_SDK_MSG_SET_CONFIG_RESP, 		                // 设置设备配置返回
            DEV_SDK_MSG_DET_CONFIG_RESP, 		                // 设置设备配置返回
            DEV_SDK_MSG_TRANSPARENT, 			                // 透传数据返回
            DEV_SDK_MSG_CONNECT_FTP_SERVER_FAILD, 	            // 连接FTP服务器失败
            DEV_SDK_MSG_CONNECT_FTP_SERVER_SUC,     	        // 连接FTP服务器成功
            DEV_SDK_MSG_LOGIN_FTP_SERVER_FAILD, 	            // 登录FTP服务器失败
            DEV_SDK_MSG_LOGIN_FTP_SERVER_SUC,     	            // 登录FTP服务器成功
            DEV_SDK_MSG_UPLOAD_FILE_FAILED,        		        // 文件上传失败
            DEV_SDK_MSG_UPLOAD_FILE_COMPLETED,     		        // 文件上传完成
            DEV_SDK_MSG_UPLOAD_FILE_PROGRESS,      		        // 返回文件上传进度值
            DEV_SDK_MSG_UPLOAD_OPHONE_FAILED,   		        // 绑定文件到对讲语音失败
            DEV_SDK_MSG_UPLOAD_OPHONE_COMPLETED,  		        // 绑定文件到对讲语音完成            
            DEV_SDK_MSG_DOWNLOAD_FILE_FAILED,   		        // 文件下载失败
            DEV_SDK_MSG_DOWNLOAD_FILE_COMPLETED,  		        // 文件下载完成
            DEV_SDK_MSG_DOWNLOAD_FILE_PROGRESS, 		        // 返回下载进度，lpara1 = downsize, lpara2 = totalsize
            DEV_SDK_MSG_ROOM_INFO,               		        // 上报房间信息
            DEV_SDK_MSG_JOIN_ROOM_SUC,           		        // 加入房间成功通知
            DEV_SDK_MSG_JOIN_ROOM_FAILED,        		        // 加入房间失败通知
            DEV_SDK_MSG_START_VIDEO,             		        // 开始推流通知
            DEV_SDK_MSG_CREATE_VIDEO_ERR,        		        // 建立媒体视频通道失败
            DEV_SDK_MSG_START_AUDIO,             		        // 开始推流通知
            DEV_SDK_MSG_CREATE_AUDIO_ERR,                       // 建立媒体音频通道失败
            DEV_SDK_MSG_CREATE_CUSTOMER_SUC,                    // 创建接收流通道成功
            DEV_SDK_MSG_CREATE_CUSTOMER_FAILED,                 // 创建接收流通道失败
            DEV_SDK_MSG_LEAVE_ROOM_SUC,                         // 离开房间状态成功
            DEV_SDK_MSG_LEAVE_ROOM_FAILED,                      // 离开房间状态失败           
            DEV_SDK_MSG_NEW_CUSTOMER,             		        // 新录制者加入
            DEV_SDK_MSG_SPEAKER_MEDIA_INFO,       		        // 发言者媒体信息通知
            DEV_SDK_MSG_SPEAKER_ALLOW,            		        // 允许发言
            DEV_SDK_MSG_SPEAKER_FORBIDDEN,       		        // 禁止发言
            DEV_SDK_MSG_FTP_FILE_LIST,                          // 文件列表通知
            DEV_SDK_MSG_FTP_FILE_CONTINUE_TRANSMIT,             // 文件继续传输通知
        };

    }
}
