using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Client.Comm.Model;
using DevConf = Client.Comm.Model.DevConf;
using static Client.Comm.VideoEnum;

namespace Client.Devices.Interface
{
    /// <summary>
    /// Raised by the loaded connector for device events; llUserData is handed back unchanged to the
    /// handler.
    /// </summary>
    public unsafe delegate void EventCBCallBackDelegate(Int32 llUserData, EventCallBackModel oEventCallBackModel);

    /// <summary>
    /// 获取GPS数据的结果
    /// </summary>
    /// <param name="Totlal">总记录数</param>
    /// <param name="PageIndex">当前第几页</param>
    /// <param name="PageCount">一共可以分为几页</param>
    /// <param name="AlarmModelList">当前这一页 的 数据集合 </param>
    public unsafe delegate void EventGpsCBCellBackDelegate(int Totlal, int PageIndex, int pageSize, int PageCount, List<DevAlarmModel> AlarmModelList);

    /// <summary>
    /// <para>视频解码回调函数定义</para>
    /// </summary>
    /// <param name="pY">指向解码后 Y 分量, YUV 数据地址,如果格式为 RGB 数据，此为 R</param>
    /// <param name="pU">指向解码后 U 分量， YUV 数据地址, 如果格式为 RGB 数据，此为 G</param>
    /// <param name="pV">指向解码后 V 分量， YUV 数据地址,如果格式为 RGB 数据，此为 B</param>
    /// <param name="nYStride">Y 分量， YUV 数据<STRONG>每一行</STRONG>的大小</param>
    /// <param name="nUVStride">UV 分量每行大小</param>
    /// <param name="nWidth">图像宽</param>
    /// <param name="nHeight">图像高</param>
    /// <param name="nStamp">时间戳(单位毫秒)</param>
    /// <param name="nType">数据类型, T_YV12, T_RGB32 分别定义为 3,7</param>
    /// <param name="pUsr">用户数据</param>
    unsafe public delegate void FUNRealDecCBDelegate(IntPtr pY, IntPtr pU, IntPtr pV, Int32 nYStride,
                                                    Int32 nUVStride, Int32 nWidth, Int32 nHeight,
                                                    UInt64 nStamp, Int32 nType, IntPtr pUsr);


    /// <summary>
    /// <para>读取实时流信息回调函数定义</para>
    /// </summary>
    /// <param name="pFrameBuf">实时数据缓冲区</param>
    /// <param name="nFrameLen">实时数据缓冲区长度</param>
    /// <param name="VideoFrameType">帧类型定义决定是 I 帧还是 P 帧</param>
    /// <param name="bDataEndcodeType">流的类型</param>
    /// <param name="llFrameStamp">帧时间戳</param>
    /// <param name="pUsr">用户数据</param>
    unsafe public delegate void FUNRealVideoFrameCBDelegate(System.IntPtr pFrameBuf, Int32 nFrameLen,
                                                           DataFrameType VideoFrameType,
                                                           DataEndcodeType bDataEndcodeType,
                                                           Int64 llFrameStamp, System.IntPtr pUsr);

    /// <summary>
    /// Contract every vendor connector implements; DataAccess.INetClient supplies the one in use.
    /// </summary>
    public interface INetClient
    {
        event EventCBCallBackDelegate OnEventCBCallBack;

        /// <summary>
        /// Details of the current connection.
        /// </summary>
        ConnecteInfo oConnecteInfo { get; }

        /// <summary>
        /// Call Init before Login; Uninit ends the session started by Init.
        /// </summary>
        ErrorInfo Init();

        ErrorInfo Uninit();

        ErrorInfo Login(ServerModel oDvsModel);

        ErrorInfo Logout();

        ErrorInfo GetDeviceList();


        /// <summary>
        /// 视频解码回调
        /// </summary>
        event FUNRealDecCBDelegate OnFUNRealDecCBCallBack;


        /// <summary>
        /// 视频数据回调
        /// </summary>
        event FUNRealVideoFrameCBDelegate OnFUNRealVideoFrameBack;



        
        /// <summary>
        /// 开始视频
        /// </summary>
        /// <param name="oDeviceInfoModel"></param>
        unsafe IntPtr StartVideo(DeviceInfoModel oDeviceInfoModel);

        /// <summary>
        /// 停止视频
        /// </summary>
        /// <param name="nPlayHandle"></param>
        unsafe ErrorInfo StopVideo(IntPtr nPlayHandle);



        /// <summary>
        /// Returns false when the picture cannot be saved from the given play handle.
        /// </summary>
        unsafe bool CapturePicture(String SavePath, IntPtr nPlayHandle);

          /// <summary>
          /// Asks the device itself to capture a picture for the channel, rather than taking it
          /// from a local play handle.
          /// </summary>
          unsafe ErrorInfo CapturePictureFromDevice(String DevId, int ChanId);
 



        /// <summary>
        /// 打开对讲
        /// </summary>
        /// <param name="oDeviceInfoModel"></param>
        unsafe IntPtr StartTalk(DeviceInfoModel oDeviceInfoModel);

        /// <summary>
        /// 关闭通话
        /// </summary>
        /// <param name="nPlayHandle"></param>
        unsafe ErrorInfo StopTalk(IntPtr nPlayHandle);


        /// <summary>
        /// Returns a handle for listening in, but StopListenIn takes device, channel and server ids
        /// instead of that handle.
        /// </summary>
        unsafe IntPtr StartListenIn(DeviceInfoModel oDeviceInfoModel);


        /// <summary>
        /// 停止监听
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <param name="serverId"></param>
        unsafe ErrorInfo StopListenIn(string devId,string channelId,string serverId);

        /// <summary>
        /// 开始本地录像
        /// </summary>
        /// <param name="oDeviceConfigInfo"></param>
        /// <param name="nPlayHandle"></param>
        /// <param name="outPath"></param>
        unsafe IntPtr StartLocalRecord(DeviceInfoModel oDeviceConfigInfo,
            IntPtr nPlayHandle, string outPath);

        /// <summary>
        /// 停止本地录像
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <param name="bStreamType"></param>
        unsafe ErrorInfo StopLocalRecord(String devId, String channelId, StreamType bStreamType);

        /// <summary>
        /// 设备云台控制
        /// </summary>
        /// <param name="oPtzModel"></param>
        unsafe ErrorInfo PtzCtrl(PtzModel oPtzModel,int RevStreamId);

        /// <summary>
        /// 订阅相关的消息
        /// </summary>
        /// <param name="ObjEx"></param>
        /// <param name="bSubscribe"></param>
        unsafe ErrorInfo Subscribe(object ObjEx, Subscribe bSubscribe);



        /// <summary>
        /// 查询 GPS 数据
        /// </summary>
        unsafe ErrorInfo StartGetGpsDataList(SearchGpsTrackModel oSearchGpsTrackModel);
        /// <summary>
        /// 查询 GPS 时返回的 结果
        /// </summary>
        event EventGpsCBCellBackDelegate OnEventGpsCBCellBack;

        /// <summary>
        /// 搜索云端录像
        /// </summary>
        /// <param name="oSearchFileModel"></param>
        unsafe ErrorInfo SearchRecordFile(SearchFileModel oSearchFileModel);

        /// <summary>
        /// 开始回放
        /// </summary>
        /// <param name="oPlaybackModel"></param>
        unsafe int RecordPlayStart(PlaybackModel oPlaybackModel);

        /// <summary>
        /// 停止回放
        /// </summary>
        /// <param name="RecordPlayHandle"></param>
        unsafe ErrorInfo RecordPlayStop(IntPtr RecordPlayHandle);




        /// <summary>
        /// 下发固件前讲参数发给设备
        /// </summary>
        /// <param name="oUpgradeModel"></param>
        /// <returns>	大于 0 - 带回放句柄,准备成功返回成功,小于 0 失败,错误代码与企业总线返回的一致。</returns>
        unsafe int DeviceUpgrade(UpgradeModel oUpgradeModel);

        /// <summary>
        /// Sends a control command to the device's MCU.
        /// </summary>
        ErrorInfo SendMCUControl(SendCtrlModel oSendCtrlModel);

        /// <summary>
        /// Sends device parameters in the same SendCtrlModel shape.
        /// </summary>
        ErrorInfo SendDevParam(SendCtrlModel oSendCtrlModel);

        /// <summary>
        /// Shows the last decoded frame for the play handle.
        /// </summary>
        ErrorInfo ShowLastVideoPicture(IntPtr PlayHandle);

        string ManagerUrl { get;}

        /// <summary>
        /// nType selects the transparent-config operation; the result is a TransparentConfig.
        /// </summary>
        DevConf.TransparentConfig NetClientTranConfig(String DeviceId,int nType,DevConf.TransparentConfig oTransparentConfig);


        ErrorInfo GetDeviceInfo(String DeviceId);

        WebResultModel ChangePassword(UpdatePass oUpdatePass);

        #region 媒体服务相关

        /// <summary>
        /// Returns the socket handle that the room and producer/customer calls below take as their
        /// first argument.
        /// </summary>
        IntPtr CreateMediaRoomData(TalkMediaGroup oTalkMediaGroup, TalkGroupType TalkGroupType, MediaAudioInfo oMediaAudioInfo, MediaVideoInfo oMediaVideoInfo);

        int QueryRoom(IntPtr SocketHandle, string roomName);

        int JoinRoom(IntPtr SocketHandle,string roomName);

        /// <summary>
        /// Combines QueryRoom and JoinRoom and reports the result as an ErrorInfo.
        /// </summary>
        ErrorInfo QueryAndJoinRoom(IntPtr SocketHandle,string roomName);

        /// <summary>
        /// 离开房间
        /// </summary>
        /// <param name="groupName"></param>
        void LeaveRoom(string groupName);

        /// <summary>
        /// Returns a producer handle; InputVideo and InputAudio take it as an IntPtr, CloseProducer
        /// as an int.
        /// </summary>
        int CreateProducer(IntPtr SocketHandle,string roomName);


        int CloseProducer(IntPtr SocketHandle,int producerHandle);

        void PauseProducer(string GroupName,  bool bPause, int pauseAudioOrVideo);

        /// <summary>
        /// isIframe is an int flag marking a key frame. data_len gives how many bytes of pdata are
        /// sent.
        /// </summary>
        int InputVideo(IntPtr SocketHandle,IntPtr producerHandle, byte[] pdata, int data_len, long timestamp, int isIframe);

        int InputAudio(IntPtr SocketHandle,IntPtr producerHandle, byte[] pdata, int data_len, long timestamp);

        int CreateCustomer(IntPtr SocketHandle,string roomName);

        /// <summary>
        /// Here bPause is an int, while PauseCustomerByDevId takes a bool.
        /// </summary>
        void PauseCustomer(string GroupName,  string customerId, int bPause);
        void PauseCustomerByDevId(string devId, string channelId, string sessionId, bool bPause, bool isPlay,string serverId);

        ErrorInfo CloseCustomer(IntPtr SocketHandle);

        /// <summary>
        /// Asks for a new key frame for one consumer, so decoding can resume cleanly.
        /// </summary>
        void RequestConsumerKeyFrame(string GroupName,  string customerId);

        /// <summary>
        /// 推流
        /// </summary>
        /// <param name="GroupName"></param>
        ErrorInfo SendMsg2Server(string GroupName, string method, object ObjData,int msgId = 0);

        /// <summary>
        /// 发送视频
        /// </summary>
        /// <param name="GroupName"></param>
        ErrorInfo StartProductVideo(string GroupName);

        /// <summary>
        /// 停止发送视频
        /// </summary>
        /// <param name="GroupName"></param>
        ErrorInfo StopProductVideo(string GroupName);
        /// <summary>
        /// Audio counterparts of StartProductVideo and StopProductVideo.
        /// </summary>
        ErrorInfo StartProductAudio(String GroupName);
        ErrorInfo StopProductAudio(String GroupName);

        ErrorInfo ApplyTalk(string GroupName);
        /// <summary>
        /// This overload takes a group name; the other StopTalk takes a play handle.
        /// </summary>
        ErrorInfo StopTalk(string GroupName);

        event FUNRealVideoFrameCBDelegate OnProductAudioDataBack;
        /// <summary>
        /// Delivers produced video as Bitmap frames, while produced audio uses the raw frame
        /// delegate.
        /// </summary>
        event NewFrameDelegate OnProductVideoDataBack;
        /// <summary>
        /// Returns the decoded image size for the play handle.
        /// </summary>
        ImageSize GeDecImageSize(IntPtr playId);

        ErrorInfo CloseSound(string GroupName);

        string GetMsgFromServer(string GroupName, string method, object ObjData);

        /// <summary>
        /// Asynchronous form of SendMsg2Server that returns the server's reply text.
        /// </summary>
        Task<string> SendMsg2ServerBysyn(string GroupName, string method, object ObjData,int MsgId);

        /// <summary>
        /// Returns an int result code rather than an ErrorInfo.
        /// </summary>
        int SendData2Server(string GroupName, string method, object ObjData, int MsgId);

        #endregion
    }

    public unsafe delegate void NewFrameDelegate(Bitmap bmp);
}
