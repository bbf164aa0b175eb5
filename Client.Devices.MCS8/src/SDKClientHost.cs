/*
 * Platform methods the code does not name, chosen here once (the stand-in platform answers the same names).
 * Envelopes: Model/RequestModel and Model/ResponseModel as compact JSON; pushes {"notification":true,"method","data"}.
 *   login            sent by libdevsdk Login(h,user,pwd): data {userName,password}; password is plain, or with
 *                    RunConfig.PasswordAddSalt Utils.GetMD5(userName + password). Reply data = ConnecteInfo;
 *                    failure errorCode 401 wrong password, 404 unknown user, 400 empty user name,
 *                    409 already online, 429 too many users, 403 licence refuses this client.
 *   getGroupList     data null -> [Client.Comm.Model.GroupModel]
 *   getDeviceList    data null -> [Model.DevModel] with deviceInfoModelList (channels)
 *   mediaMonitor / closeMediaMonitor   RequestMedia, live video ("video") or listen-in ("audio"), admin room
 *   playback         RecordPlayBack (stop: the code's own stopPlayback)
 *   startTalk / stopTalk   RequestMedia kind "audio": talk with one device; freeTalker: give up the floor in a room
 *   devControl / setDevParam SendCtrlModel; capturePicture CapturePictrue; requestConsumerKeyFrame {consumerId};
 *   subscribe {obj,subscribe}; changePassword UpdatePass -> WebResultModel; transparentConfig {devId,type,data}
 *   -> {data}; gpsTrackSearch SearchGpsTrackModel -> [DevAlarmModel]; recordSearch SearchDeviceModel (code's own)
 * Pushes: devStatus [Model.DevStatus]; alarm Model.AlarmModel (status 1 start, 0 end); gps Model.GPSModel;
 *   logout {}; newPeer PeerModel; newConsumer ConsumerModel; closePeer ClosePeerModel; server request
 *   onlinePeerList [RoomPeerModel]; any other push named like an EventCallBackModelType member is raised as that event.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.DataPool;
using Client.Devices.Interface;
using Client.Devices.MCS8.LocalMedia;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.SDK;
using Client.Devices.MCS8.StreamPalyer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RequestModel = Client.Devices.MCS8.Model.RequestModel;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;
using ClosePeerModel = Client.Devices.MCS8.Model.ClosePeerModel;
using DevStatus = Client.Devices.MCS8.Model.DevStatus;
using GPSModel = Client.Devices.MCS8.Model.GPSModel;
using DevConf = Client.Comm.Model.DevConf;

namespace Client.Devices.MCS8
{
    /// <summary>
    /// The MCS8 connector: DataAccess creates it by reflection. It talks to the platform through
    /// libdevsdk (one gateway instance, one media instance per room), turns the platform's JSON into
    /// OnEventCBCallBack events (one dispatch thread over EventCallBackModelDataPool) and feeds the
    /// media it receives to Player and PcmPlayer.
    /// </summary>
    public class SDKClientHost : INetClient
    {
        /// <summary>
        /// Request method names go out in RequestModel.method. A reply is matched to its request by
        /// id, not by these names.
        /// </summary>
        public const string METHOD_LOGIN = "login";
        public const string METHOD_GET_GROUP_LIST = "getGroupList";
        public const string METHOD_GET_DEVICE_LIST = "getDeviceList";
        public const string METHOD_MEDIA_MONITOR = "mediaMonitor";
        public const string METHOD_CLOSE_MEDIA_MONITOR = "closeMediaMonitor";
        public const string METHOD_PLAYBACK = "playback";
        public const string METHOD_STOP_PLAYBACK = "stopPlayback";
        public const string METHOD_START_TALK = "startTalk";
        public const string METHOD_STOP_TALK = "stopTalk";
        public const string METHOD_FREE_TALKER = "freeTalker";
        public const string METHOD_DEV_CONTROL = "devControl";
        public const string METHOD_SET_DEV_PARAM = "setDevParam";
        public const string METHOD_CAPTURE_PICTURE = "capturePicture";
        public const string METHOD_REQUEST_KEY_FRAME = "requestConsumerKeyFrame";
        public const string METHOD_SUBSCRIBE = "subscribe";
        public const string METHOD_CHANGE_PASSWORD = "changePassword";
        public const string METHOD_TRANSPARENT_CONFIG = "transparentConfig";
        public const string METHOD_GPS_TRACK_SEARCH = "gpsTrackSearch";
        public const string METHOD_RECORD_SEARCH = "recordSearch";
        public const string METHOD_DEV_UPGRADE = "devUpgrade";
        public const string METHOD_PTZ_CTRL = "ptzCtrl";
        public const string METHOD_GET_DEVICE_INFO = "getDeviceInfo";
        public const string METHOD_PAUSE_CONSUMER = "pauseMediaConsumer";
        public const string METHOD_RESUME_CONSUMER = "resumeMediaConsumer";
        public const string METHOD_QUERY_GB_DEV_STATUS = "queryGbDevStatus";
        /// <summary>
        /// Incoming method names: OnPush matches the PUSH_ names, and OnMessage answers the
        /// onlinePeerList server request separately.
        /// </summary>
        public const string PUSH_DEV_STATUS = "devStatus";
        public const string PUSH_ALARM = "alarm";
        public const string PUSH_GPS = "gps";
        public const string PUSH_LOGOUT = "logout";
        public const string PUSH_NEW_PEER = "newPeer";
        public const string PUSH_NEW_CONSUMER = "newConsumer";
        public const string PUSH_CLOSE_PEER = "closePeer";
        public const string REQUEST_ONLINE_PEER_LIST = "onlinePeerList";

        /// <summary>
        /// How long a request waits for its reply (GetMsgFromServer, the device list, login).
        /// </summary>
        public static int MsgTimeOut = 10000;

        /// <summary>
        /// This is false before the first successful login and after Logout, and true from the
        /// first success on. While true, a login counts as a reconnection: it skips the device list
        /// and the release of the old gateway handle in Login.
        /// </summary>
        public static bool isReconnect = false;
        /// <summary>
        /// The gateway instance is Zero while not connected. GetHandle falls back to it, and
        /// StartGetGpsDataList refuses while it is Zero.
        /// </summary>
        public static IntPtr g_GateWayHandle = IntPtr.Zero;
        /// <summary>
        /// The server passed to the last Login. Its user name and password feed the login request,
        /// and its address feeds GetMediaUrl.
        /// </summary>
        public static ServerModel oCureDvsModel = null;

        /// <summary>
        /// The static native callbacks have no instance of their own. They all route to the last
        /// SDKClientHost constructed here.
        /// </summary>
        private static SDKClientHost thisSDKClientHost = null;
        // Kept in fields: native code holds only the function pointers.
        private static SDKDef.message_cb_fun GateWayMsgCB = new SDKDef.message_cb_fun(DoGateWayMsg);
        private static SDKDef.message_cb_fun MediaMsgCB = new SDKDef.message_cb_fun(DoMediaMsg);
        private static SDKDef.stream_data_fun StreamDataCB = new SDKDef.stream_data_fun(DoStreamData);
        private static StreamPlayAPI.DecodedDataCallBackFunc DecodedDataCB = new StreamPlayAPI.DecodedDataCallBackFunc(DoDecodedData);

        /// <summary>
        /// Shared counter for request ids, listen-in and talk handles and upgrade ids. The first id
        /// handed out is 1.
        /// </summary>
        private static int g_MsgId = 0;
        /// <summary>
        /// Blocking requests wait here by id. OnMessage completes the entry when a reply with that
        /// id arrives.
        /// </summary>
        private static ConcurrentDictionary<int, TaskCompletionSource<string>> WaitMsgList = new ConcurrentDictionary<int, TaskCompletionSource<string>>();
        /// <summary>
        /// Ids whose reply needs extra handling beyond completing the wait; only queryGbDevStatus
        /// is registered.
        /// </summary>
        private static ConcurrentDictionary<int, string> SendMethodList = new ConcurrentDictionary<int, string>();
        /// <summary>
        /// Open talks, keyed by the handle StartTalk returned. The microphone stays on while this
        /// is non-empty.
        /// </summary>
        private static ConcurrentDictionary<IntPtr, DeviceInfoModel> TalkList = new ConcurrentDictionary<IntPtr, DeviceInfoModel>();

        private Thread EventThread = null;
        private Thread PcmCloseThread = null;
        /// <summary>
        /// Set by the first Init and cleared by Uninit. The event thread loops while this is true.
        /// </summary>
        private bool isRun = false;
        /// <summary>
        /// Login blocks on this event. OnLoginResult sets it once the outcome is known.
        /// </summary>
        private ManualResetEvent LoginEvent = new ManualResetEvent(false);
        private VideoEnum.ErrorInfo LoginError = VideoEnum.ErrorInfo.Fail;
        /// <summary>
        /// True only while a Login is waiting. OnLoginResult ignores every result outside that
        /// window, so only the first outcome of a login counts.
        /// </summary>
        private bool isLogining = false;
        private ConnecteInfo _oConnecteInfo = null;

        public event EventCBCallBackDelegate OnEventCBCallBack;
        public event FUNRealDecCBDelegate OnFUNRealDecCBCallBack;
        public event FUNRealVideoFrameCBDelegate OnFUNRealVideoFrameBack;
        public event EventGpsCBCellBackDelegate OnEventGpsCBCellBack;
        public event FUNRealVideoFrameCBDelegate OnProductAudioDataBack;
        public event NewFrameDelegate OnProductVideoDataBack;

        public SDKClientHost()
        {
            // Each construction replaces the instance that the native callbacks use.
            thisSDKClientHost = this;
        }

        public ConnecteInfo oConnecteInfo
        {
            get { return _oConnecteInfo; }
        }

        public string ManagerUrl
        {
            // Returns "" until a login reply with webaip has been received.
            get { return _oConnecteInfo != null && _oConnecteInfo.webaip != null ? Utils.GetWebApiBaseUrl() : ""; }
        }

        #region 初始化、登录

        public VideoEnum.ErrorInfo Init()
        {
            try
            {
                // The native library is initialised on every call. A throw here leaves threads and
                // handlers untouched.
                libdevsdk.MCS8_LIBDEVSDK_API_Init();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》Init】" + ex.Message);
                return VideoEnum.ErrorInfo.Fail;
            }
            // The event thread, PCM threads, pools and producer handlers are started only by the
            // first successful Init, so calling Init again does not duplicate them.
            if (!isRun)
            {
                isRun = true;
                EventThread = new Thread(DoEventCallBack) { IsBackground = true };
                EventThread.Start();
                PcmCloseThread = new Thread(PcmPlayerList.DoCloseThread) { IsBackground = true };
                PcmCloseThread.Start();
                PcmPlayerList.Start();
                NetMsgDataPool.Start();
                AudioProducer.OnAudioDataBack += AudioProducer_OnAudioDataBack;
                VideoProducer.OnNewFrame += VideoProducer_OnNewFrame;
            }
            return VideoEnum.ErrorInfo.Success;
        }

        public VideoEnum.ErrorInfo Uninit()
        {
            // Logout runs first, so rooms and the gateway are released before the native library
            // is uninitialised.
            Logout();
            // Clearing isRun lets DoEventCallBack leave its loop after the current pass. The event
            // thread is not aborted.
            isRun = false;
            if (PcmCloseThread != null)
            {
                PcmCloseThread.Abort();
                PcmCloseThread = null;
            }
            AudioProducer.OnAudioDataBack -= AudioProducer_OnAudioDataBack;
            VideoProducer.OnNewFrame -= VideoProducer_OnNewFrame;
            NetMsgDataPool.Clear();
            try
            {
                libdevsdk.MCS8_LIBDEVSDK_API_Uninit();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》Uninit】" + ex.Message);
            }
            return VideoEnum.ErrorInfo.Success;
        }

        /// <summary>
        /// Connects the gateway and logs in; blocks until the platform answers. The outcome is also
        /// raised as SVR_EV_LOGIN and, on success, SDK_CMD_LOGIN_MEDIA.
        /// </summary>
        public VideoEnum.ErrorInfo Login(ServerModel oDvsModel)
        {
            oCureDvsModel = oDvsModel;
            LoginEvent.Reset();
            LoginError = VideoEnum.ErrorInfo.Fail;
            isLogining = true;
            // A login form retry (too many users) comes without Logout; ReconnectThread has
            // released the dropped instance itself.
            if (!isReconnect && g_GateWayHandle != IntPtr.Zero)
            {
                libdevsdk.ReleaseInstance(libdevsdk.CloseType.GatewayClient, g_GateWayHandle);
            }
            g_GateWayHandle = IntPtr.Zero;
            string url = (oDvsModel.isSSL ? "wss://" : "ws://") + oDvsModel.IpAddress + ":" + oDvsModel.Port;
            int handle = 0;
            try
            {
                // The native call fills handle. 0 afterwards, including after a caught exception,
                // means no instance was created.
                libdevsdk.MCS8_LIBDEVSDK_API_CreateGatewayInstanceWithCB(ref handle, url, GateWayMsgCB, 0, 0);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》Login】" + ex.Message);
            }
            if (handle == 0)
            {
                OnLoginResult(VideoEnum.ErrorInfo.Fail);
                return VideoEnum.ErrorInfo.Fail;
            }
            // The field is set only now. DoGateWayMsg waits for it before sending the login,
            // because the connect callback can fire before this line.
            g_GateWayHandle = new IntPtr(handle);
            // The wait is three request timeouts: 30000 ms with the default MsgTimeOut of 10000. A
            // timeout reports Fail, and a late answer is then ignored because isLogining is
            // already false.
            if (!LoginEvent.WaitOne(MsgTimeOut * 3))
            {
                OnLoginResult(VideoEnum.ErrorInfo.Fail);
            }
            return LoginError;
        }

        public VideoEnum.ErrorInfo Logout()
        {
            // Clearing isReconnect makes the next Login a first login again, with device list and
            // release of any old handle.
            isReconnect = false;
            isLogining = false;
            AudioConsumerDataPool.StopReListenIn();
            ReconnectThread.Stop();
            foreach (MediaGroupEx oMediaGroupEx in MediaGroupDatapool.GetAllModel())
            {
                // Every room is left, so each media instance is released before the gateway.
                LeaveRoom(oMediaGroupEx.GroupName);
            }
            IntPtr handle = g_GateWayHandle;
            // The field is zeroed before the native release, so code running meanwhile sees no
            // gateway rather than a handle being freed.
            g_GateWayHandle = IntPtr.Zero;
            if (handle != IntPtr.Zero)
            {
                try
                {
                    libdevsdk.MCS8_LIBDEVSDK_API_Logout(handle);
                    libdevsdk.ReleaseInstance(libdevsdk.CloseType.GatewayClient, handle);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("【SDKClientHost》Logout】" + ex.Message);
                }
            }
            return VideoEnum.ErrorInfo.Success;
        }

        private string GetLoginPassword()
        {
            // A null password is sent as "". With PasswordAddSalt set, the MD5 of user name
            // followed by password is sent instead.
            string password = oCureDvsModel.Password ?? "";
            if (LocalConfig.RunConfig.PasswordAddSalt)
            {
                password = Utils.GetMD5(oCureDvsModel.UserName + password);
            }
            return password;
        }

        private void OnLoginSuccess(string strConnecteInfo)
        {
            try
            {
                ConnecteInfo oInfo = JsonHelper.JsonToObject<ConnecteInfo>(strConnecteInfo);
                _oConnecteInfo = oInfo;
                Utils.oConnecteInfo = oInfo;
                // The same reply is read twice: once as ConnecteInfo and once as UserInfo.
                Utils.oCureUserInfo = JsonHelper.JsonToObject<UserInfo>(strConnecteInfo);
                if (oInfo != null && oCureDvsModel != null)
                {
                    oCureDvsModel.DevId = oInfo.devid;
                }
                // isReconnect is still the value from before this login. Only a first login
                // fetches the device list and raises SDK_CMD_LOGIN_MEDIA.
                bool isFirst = !isReconnect;
                // A failed device list turns the whole login into a failure, even though the
                // platform accepted it.
                if (isFirst && GetDeviceList() != VideoEnum.ErrorInfo.Success)
                {
                    OnLoginResult(VideoEnum.ErrorInfo.Fail);
                    return;
                }
                // This is set before OnLoginResult, so the waiting Login returns with later logins
                // already counted as reconnections.
                isReconnect = true;
                OnLoginResult(VideoEnum.ErrorInfo.Success);
                if (isFirst)
                {
                    Raise(VideoEnum.EventCallBackModelType.SDK_CMD_LOGIN_MEDIA, VideoEnum.ErrorInfo.Success, null);
                }
                Raise(VideoEnum.EventCallBackModelType.LocalNetCBEvent_Common, VideoEnum.ErrorInfo.InitClientOK, null);
                // The reconnect watcher and the listen-in re-request both start after every
                // successful login, first or reconnect.
                ReconnectThread.Start(this);
                AudioConsumerDataPool.StartReListenIn(this);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》OnLoginSuccess】" + ex.Message);
                OnLoginResult(VideoEnum.ErrorInfo.Fail);
            }
        }

        private void OnLoginResult(VideoEnum.ErrorInfo error)
        {
            if (!isLogining)
            {
                return;
            }
            // Cleared before the event is set, so a second result, for example CONNECT2CORE_EXIT
            // after a login failure, changes nothing.
            isLogining = false;
            LoginError = error;
            // SVR_EV_LOGIN is queued before the waiting Login is released. The event thread
            // delivers it on its own schedule.
            Raise(VideoEnum.EventCallBackModelType.SVR_EV_LOGIN, error, null);
            LoginEvent.Set();
        }

        /// <summary>
        /// The platform's errorCode of a refused login, as frmLogin tells them apart.
        /// </summary>
        public static VideoEnum.ErrorInfo GetLoginError(int errorCode)
        {
            // Any code not listed, including 0 for an unreadable reply, maps to plain Fail.
            switch (errorCode)
            {
                case 401: return VideoEnum.ErrorInfo.LoginErrorPwd;
                case 404: return VideoEnum.ErrorInfo.LoginErrorUserNameIsNull;
                case 400: return VideoEnum.ErrorInfo.LoginErrorUserNameIsNull2;
                case 409: return VideoEnum.ErrorInfo.LoginAccountIsOnlineClient;
                case 429: return VideoEnum.ErrorInfo.ErrorInfo_UserMaxLogin;
                case 403: return VideoEnum.ErrorInfo.LicenseSysClient2LoginForbid;
                default: return VideoEnum.ErrorInfo.Fail;
            }
        }

        /// <summary>
        /// Groups, devices and channels into TreeNodeDataPool (and GroupDataPool) before it returns.
        /// </summary>
        public VideoEnum.ErrorInfo GetDeviceList()
        {
            // The two requests run one after another, each waiting up to MsgTimeOut, so this can
            // take 20000 ms with the defaults.
            string strGroup = GetMsgFromServer("", METHOD_GET_GROUP_LIST, null);
            string strDevice = GetMsgFromServer("", METHOD_GET_DEVICE_LIST, null);
            // Either request timing out fails the whole list, and nothing is added to the pools.
            if (strGroup == null || strDevice == null)
            {
                return VideoEnum.ErrorInfo.Fail;
            }
            ResponseModel<List<GroupModel>> oGroupResponse = JsonHelper.JsonToObject<ResponseModel<List<GroupModel>>>(strGroup);
            ResponseModel<List<DevModel>> oDevResponse = JsonHelper.JsonToObject<ResponseModel<List<DevModel>>>(strDevice);
            FillDeviceTree(oGroupResponse == null ? null : oGroupResponse.data, oDevResponse == null ? null : oDevResponse.data);
            // This client is a device of the platform too (its login devid).
            Utils.oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, _oConnecteInfo.devid);
            // The queued event tells listeners the pools are filled.
            Raise(VideoEnum.EventCallBackModelType.LocalNetCBEvent_Api_CMD, VideoEnum.ErrorInfo.Success, null);
            return VideoEnum.ErrorInfo.Success;
        }

        private static void FillDeviceTree(List<GroupModel> GroupModelList, List<DevModel> DevModelList)
        {
            // Every node added here is tagged with the logged-in server's type.
            string serverType = oCureDvsModel == null ? null : oCureDvsModel.ServerType;
            if (GroupModelList != null)
            {
                foreach (GroupModel oGroupModel in GroupModelList)
                {
                    GroupDataPool.Add(oGroupModel);
                    NodeModeEx oNodeModeEx = new NodeModeEx();
                    oNodeModeEx.oGroupModel = oGroupModel;
                    // A group of the 国标域 type becomes a gb28181 node; every other group becomes an
                    // Entrance node.
                    oNodeModeEx.oNodeType = oGroupModel.GroupType == (int)VideoEnum.GroupTypeMode.国标域 ? VideoEnum.NodeType.gb28181 : VideoEnum.NodeType.Entrance;
                    oNodeModeEx.ServerType = serverType;
                    TreeNodeDataPool.Add(oNodeModeEx);
                }
            }
            if (DevModelList == null)
            {
                return;
            }
            foreach (DevModel oDevModel in DevModelList)
            {
                DvsModel oDvsModel = new DvsModel();
                oDvsModel.DeviceType = oDevModel.DeviceType;
                oDvsModel.nID = oDevModel.nID;
                oDvsModel.szIDNO = oDevModel.szIDNO;
                oDvsModel.szName = oDevModel.DeviceName;
                oDvsModel.ShowTreeName = oDevModel.DeviceName;
                oDvsModel.szSIMCard = oDevModel.szSIMCard;
                int nDevType = 0;
                // A device type or protocol that is not a number stays 0.
                int.TryParse(oDevModel.nDevType, out nDevType);
                oDvsModel.nDevType = (VideoEnum.DeviceType)nDevType;
                oDvsModel.nGroup = oDevModel.GroupId;
                oDvsModel.nOnline = oDevModel.nOnline;
                oDvsModel.ucIcon = oDevModel.ucIcon;
                oDvsModel.strRemark = oDevModel.strRemark;
                int cProtocol = 0;
                int.TryParse(oDevModel.cProtocol, out cProtocol);
                oDvsModel.cProtocol = cProtocol;
                oDvsModel.ucMapType = oDevModel.ucMapType;
                oDvsModel.nJingDu = oDevModel.nJingDu;
                oDvsModel.nWeiDu = oDevModel.nWeiDu;
                oDvsModel.mediaIpAddress = oDevModel.mediaIpAddress;
                oDvsModel.mediaPort = oDevModel.mediaPort;
                oDvsModel.startDateTime = oDevModel.startTime;
                oDvsModel.endDateTime = oDevModel.endTime;
                oDvsModel.lastDays = oDevModel.lastDays;
                oDvsModel.GpsTime = oDevModel.GpsTime;
                oDvsModel.ServerCode = oDevModel.ServerCode;
                oDvsModel.Props = oDevModel.Props;
                // A device without vehicle info gets an empty VehicleInfo, so readers need no null
                // check.
                oDvsModel.oVehicleInfo = oDevModel.oVehicleInfo ?? new VehicleInfo();
                oDvsModel.DeviceInfoModelList = new List<DeviceInfoModel>();
                if (oDevModel.deviceInfoModelList != null)
                {
                    foreach (ChannelModel oChannelModel in oDevModel.deviceInfoModelList)
                    {
                        // Each channel starts as a copy of the device's fields and then takes its
                        // own code, name, type and the device's online state.
                        DeviceInfoModel oDeviceInfoModel = Utils.DvsModel2DeviceInfoModel(oDvsModel);
                        oDeviceInfoModel.ChannelNum = oChannelModel.code;
                        oDeviceInfoModel.AvName = oChannelModel.name;
                        oDeviceInfoModel.CameraType = oChannelModel.ChanType.ToString();
                        oDeviceInfoModel.Status = oDevModel.nOnline;
                        oDeviceInfoModel.MediaIpAddress = oDevModel.mediaIpAddress;
                        oDeviceInfoModel.MediaPort = oDevModel.mediaPort;
                        oDeviceInfoModel.nStreamType = LocalConfig.RunConfig.StreamType;
                        oDvsModel.DeviceInfoModelList.Add(oDeviceInfoModel);
                    }
                }
                // The channel count always equals the number of channel entries the platform
                // listed.
                oDvsModel.ucChanNum = oDvsModel.DeviceInfoModelList.Count;

                NodeModeEx oDevNode = new NodeModeEx();
                oDevNode.oNodeType = VideoEnum.NodeType.Dvs;
                oDevNode.oDvsModel = oDvsModel;
                oDevNode.oDeviceInfoModel = Utils.DvsModel2DeviceInfoModel(oDvsModel);
                oDevNode.oDeviceInfoModel.nStreamType = LocalConfig.RunConfig.StreamType;
                if (oDvsModel.DeviceInfoModelList.Count > 0)
                {
                    // The device node opens its first channel, if it has any.
                    oDevNode.oDeviceInfoModel.ChannelNum = oDvsModel.DeviceInfoModelList[0].ChannelNum;
                }
                oDevNode.oGPSVehicleModel = new GPSVehicleModel() { DeviceId = oDvsModel.szIDNO, nJingDu = oDvsModel.nJingDu, nWeiDu = oDvsModel.nWeiDu, GpsTime = oDvsModel.GpsTime };
                oDevNode.ServerType = serverType;
                // The device node goes into the pool before its channel nodes, which then follow
                // in the platform's order.
                TreeNodeDataPool.Add(oDevNode);

                foreach (DeviceInfoModel oDeviceInfoModel in oDvsModel.DeviceInfoModelList)
                {
                    NodeModeEx oChannelNode = new NodeModeEx();
                    oChannelNode.oNodeType = VideoEnum.NodeType.Camera;
                    oChannelNode.oDvsModel = oDvsModel;
                    oChannelNode.oDeviceInfoModel = oDeviceInfoModel;
                    oChannelNode.ServerType = serverType;
                    TreeNodeDataPool.Add(oChannelNode);
                }
            }
        }

        #endregion

        #region 回调

        private void DoEventCallBack()
        {
            while (isRun)
            {
                // The queue is polled. When it is empty the thread sleeps 10 ms, so an event can
                // wait about that long.
                EventCallBackModel oEventCallBackModel = EventCallBackModelDataPool.Dequeue();
                if (oEventCallBackModel == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                try
                {
                    if (OnEventCBCallBack != null)
                    {
                        // A room's event carries the room's media handle, as CreateMediaRoomData returned it.
                        MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(oEventCallBackModel.GroupName);
                        // Events that carry no room, or whose room is gone, are delivered with
                        // handle 0.
                        OnEventCBCallBack(oMediaGroupEx == null ? 0 : (int)oMediaGroupEx.MediaHandle, oEventCallBackModel);
                    }
                }
                catch (Exception ex)
                {
                    // A listener's exception is logged with the event type and does not stop the
                    // thread.
                    LogManager.WriteErrorLog("【SDKClientHost》DoEventCallBack】" + oEventCallBackModel.bEventCallBackModelType + ":" + ex.Message);
                }
            }
        }

        private static void Raise(VideoEnum.EventCallBackModelType bType, VideoEnum.ErrorInfo error, object ModelEx, string GroupName = null, GPSVehicleModel oGPSVehicleModel = null)
        {
            // Nothing is called here. Events reach OnEventCBCallBack on the event thread, in the
            // order they were raised.
            EventCallBackModelDataPool.Enqueue(new EventCallBackModel()
            {
                bEventCallBackModelType = bType,
                ErrorInfo = error,
                ModelEx = ModelEx,
                GroupName = GroupName,
                GPSVehicleModel = oGPSVehicleModel
            });
        }

        private static string GetMsgText(IntPtr msg, int msglen)
        {
            // A null pointer or a non-positive length gives "", which OnMessage then fails to
            // parse and logs.
            if (msg == IntPtr.Zero || msglen <= 0)
            {
                return "";
            }
            byte[] buffer = new byte[msglen];
            // The native bytes are copied into managed memory before being decoded as UTF-8.
            Marshal.Copy(msg, buffer, 0, msglen);
            return Encoding.UTF8.GetString(buffer);
        }

        private static int DoGateWayMsg(int type, IntPtr msg, int msglen, IntPtr lparam1, IntPtr lparam2)
        {
            SDKClientHost host = thisSDKClientHost;
            try
            {
                string text = GetMsgText(msg, msglen);
                switch ((SDKDef.eDEV_SDK_MSG)type)
                {
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2CORE_SUC:
                        // The login is sent off the SDK's thread and waits up to 100 × 20 ms = 2 s
                        // for Login to store the handle.
                        Task.Run(() =>
                        {
                            for (int i = 0; i < 100 && g_GateWayHandle == IntPtr.Zero; i++)
                            {
                                Thread.Sleep(20);
                            }
                            libdevsdk.MCS8_LIBDEVSDK_API_Login(g_GateWayHandle, oCureDvsModel.UserName, host.GetLoginPassword());
                        });
                        break;
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2CORE_FAILED:
                        // A failed or closed connection only ends a pending login. Outside one,
                        // OnLoginResult does nothing.
                        host.OnLoginResult(VideoEnum.ErrorInfo.Fail);
                        break;
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2CORE_EXIT:
                        // A lost gateway connection always marks the device tree offline, whether
                        // or not a login is pending.
                        Raise(VideoEnum.EventCallBackModelType.MCS8_RESET_DEV_TREE_OFFLINE, VideoEnum.ErrorInfo.Fail, null);
                        host.OnLoginResult(VideoEnum.ErrorInfo.Fail);
                        break;
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_LOGIN_SUCCESS:
                        // The login reply is handled off the SDK's reader thread: the device list
                        // it fetches comes back on that thread.
                        Task.Run(() => host.OnLoginSuccess(text));
                        break;
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_LOGIN_FAILED:
                        {
                            ResponseModel<object> oResponse = null;
                            try
                            {
                                // An unreadable failure reply leaves oResponse null, which maps to
                                // Fail through errorCode 0.
                                oResponse = JsonHelper.JsonToObject<ResponseModel<object>>(text);
                            }
                            catch (Exception)
                            {
                            }
                            host.OnLoginResult(GetLoginError(oResponse == null ? 0 : oResponse.errorCode));
                        }
                        break;
                    case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_COMMAND_MSG:
                        host.OnMessage(text, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》DoGateWayMsg】" + ex.Message);
            }
            // The SDK always gets 0 back; exceptions are logged and not passed on.
            return 0;
        }

        /// <summary>
        /// A room's media instance reports here; lparam1 is its MediaGroupEx.UserData.
        /// </summary>
        private static int DoMediaMsg(int type, IntPtr msg, int msglen, IntPtr lparam1, IntPtr lparam2)
        {
            SDKClientHost host = thisSDKClientHost;
            try
            {
                string text = GetMsgText(msg, msglen);
                SDKDef.eDEV_SDK_MSG bType = (SDKDef.eDEV_SDK_MSG)type;
                // Messages are handled inline with the room their UserData names, so replies
                // complete on the SDK's thread.
                if (bType == SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_COMMAND_MSG)
                {
                    host.OnMessage(text, MediaGroupDatapool.GetModelbyUserData(lparam1));
                    return 0;
                }
                // Connection events go to a pool thread because OnMediaEvent may sleep up to 2 s
                // waiting for the room's handle.
                Task.Run(() => host.OnMediaEvent(bType, lparam1));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》DoMediaMsg】" + ex.Message);
            }
            return 0;
        }

        private void OnMediaEvent(SDKDef.eDEV_SDK_MSG bType, IntPtr UserData)
        {
            // The SDK may report before CreateMediaInstanceWithCB has returned the handle.
            MediaGroupEx oMediaGroupEx = null;
            // The room is polled 100 times at 20 ms, about 2 s. A room found with a still-Zero
            // handle is used anyway; only a missing room ends here.
            for (int i = 0; i < 100; i++)
            {
                oMediaGroupEx = MediaGroupDatapool.GetModelbyUserData(UserData);
                if (oMediaGroupEx != null && oMediaGroupEx.MediaHandle != IntPtr.Zero) break;
                Thread.Sleep(20);
            }
            if (oMediaGroupEx == null)
            {
                return;
            }
            bool isSubTalk = oMediaGroupEx.oTalkMediaGroup != null && oMediaGroupEx.oTalkMediaGroup.oSubTalkModel != null;
            switch (bType)
            {
                case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2MEDIA_SUC:
                    // The room is joined with the media instance as soon as it connects.
                    libdevsdk.MCS8_LIBDEVSDK_API_JoinRoom(oMediaGroupEx.MediaHandle, oMediaGroupEx.GroupName);
                    break;
                case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_JOIN_ROOM_SUC:
                    // Producers, the consumer and the capture are set up from the room's flags.
                    // The same happens when a reconnected instance joins again, so the pause flags
                    // kept by PauseProducer carry over.
                    oMediaGroupEx.CureStatus = MediaGroupEx.Status.Connected;
                    if (oMediaGroupEx.isAuto2Product)
                    {
                        libdevsdk.MCS8_LIBDEVSDK_API_CreateProducer(oMediaGroupEx.MediaHandle, oMediaGroupEx.GroupName);
                    }
                    if (oMediaGroupEx.isCreateConsumer)
                    {
                        libdevsdk.MCS8_LIBDEVSDK_API_CreateCustomer(oMediaGroupEx.MediaHandle, oMediaGroupEx.GroupName);
                        oMediaGroupEx.isCreateConsumered = true;
                    }
                    if (oMediaGroupEx.isAudioProduct && !oMediaGroupEx.isAudioProductPause)
                    {
                        StartProductAudio(oMediaGroupEx.GroupName);
                    }
                    if (oMediaGroupEx.isVideoProduct && !oMediaGroupEx.isVideoProductPause)
                    {
                        StartProductVideo(oMediaGroupEx.GroupName);
                    }
                    if (isSubTalk)
                    {
                        Raise(VideoEnum.EventCallBackModelType.JoinSubTalkResult, VideoEnum.ErrorInfo.Success, oMediaGroupEx.oTalkMediaGroup.oSubTalkModel, oMediaGroupEx.GroupName);
                    }
                    break;
                case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_JOIN_ROOM_FAILED:
                case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2MEDIA_FAILED:
                case SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_CONNECT2MEDIA_EXIT:
                    // LeaveRoom sets ActiveDisconnection first, so the exit of a room left on
                    // purpose keeps that state and is not marked as dropped.
                    if (oMediaGroupEx.CureStatus != MediaGroupEx.Status.ActiveDisconnection)
                    {
                        oMediaGroupEx.CureStatus = MediaGroupEx.Status.Disconnection;
                    }
                    // Only a failed join is reported to a sub-talk; losing the connection later is
                    // not.
                    if (isSubTalk && bType == SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_JOIN_ROOM_FAILED)
                    {
                        Raise(VideoEnum.EventCallBackModelType.JoinSubTalkResult, VideoEnum.ErrorInfo.Fail, oMediaGroupEx.oTalkMediaGroup.oSubTalkModel, oMediaGroupEx.GroupName);
                    }
                    break;
            }
        }

        /// <summary>
        /// One JSON text from the platform: a reply completes its request, a push or a server
        /// request becomes events. oMediaGroupEx is the room it came through (null: gateway).
        /// </summary>
        public void OnMessage(string text, MediaGroupEx oMediaGroupEx)
        {
            JObject oJson = null;
            try
            {
                oJson = JObject.Parse(text);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》OnMessage】" + ex.Message + ":" + text);
                return;
            }
            // A missing or non-integer id becomes 0.
            int id = oJson["id"] != null && oJson["id"].Type == JTokenType.Integer ? (int)oJson["id"] : 0;
            string method = (string)oJson["method"];
            // A reply can be waited for in three ways, and each is checked: the NetMsgDataPool
            // record, a blocking GetMsgFromServer, and the queryGbDevStatus follow-up.
            if (oJson["response"] != null && (bool)oJson["response"])
            {
                NetMsgDataPool.RequestModelEx oRequestModelEx = NetMsgDataPool.GetRequestModelExbyId(id);
                if (oRequestModelEx != null)
                {
                    oRequestModelEx.strResponse = text;
                }
                TaskCompletionSource<string> oWait = null;
                if (WaitMsgList.TryRemove(id, out oWait))
                {
                    // A reply arriving after its request timed out finds no entry, because
                    // GetMsgFromServer removes its own entry.
                    oWait.TrySetResult(text);
                }
                string sendMethod = null;
                if (SendMethodList.TryRemove(id, out sendMethod) && sendMethod == METHOD_QUERY_GB_DEV_STATUS)
                {
                    // The status list, as such or as getDevOnlineList's StatusRespose.
                    JToken oStatus = oJson["data"] is JObject ? oJson["data"]["Content"] : oJson["data"];
                    if (oStatus != null && oStatus.Type == JTokenType.Array)
                    {
                        Raise(VideoEnum.EventCallBackModelType.EVENTCALLBACK_RECEIVE_GB28181_ALARM_INFO, VideoEnum.ErrorInfo.Success, oStatus.ToObject<List<DevStatus>>());
                    }
                }
                // A reply never goes on to OnPush.
                return;
            }
            JToken data = oJson["data"];
            // The room is the one the message came through; for the gateway it is data.roomId when
            // present, otherwise null.
            string GroupName = oMediaGroupEx != null ? oMediaGroupEx.GroupName : (data is JObject && data["roomId"] != null ? (string)data["roomId"] : null);
            // onlinePeerList goes to the online-device pool, gets an ok reply and raises no event.
            if (oJson["request"] != null && (bool)oJson["request"] && method == REQUEST_ONLINE_PEER_LIST)
            {
                MediaSererDevOnlineDataPool.Instance().UpdateDevList(new Client.Comm.Model.RequestModel() { id = id, method = method, data = data == null ? null : data.ToString(Formatting.None) });
                SendReply(oMediaGroupEx, id, method);
                return;
            }
            OnPush(method, data, oMediaGroupEx, GroupName);
            // Any other server request is acknowledged after its push has been handled.
            if (oJson["request"] != null && (bool)oJson["request"])
            {
                SendReply(oMediaGroupEx, id, method);
            }
        }

        private void SendReply(MediaGroupEx oMediaGroupEx, int id, string method)
        {
            // The acknowledgement is always ok, errorCode 200, with the request's id and method.
            // It goes back through the room it came from, or the gateway.
            string json = JsonHelper.ObjectToJson(new Client.Devices.MCS8.Model.ResponseModel() { response = true, id = id, ok = true, errorCode = 200, method = method }, false);
            IntPtr handle = oMediaGroupEx != null ? (IntPtr)oMediaGroupEx.MediaHandle : g_GateWayHandle;
            libdevsdk.MCS8_LIBDEVSDK_API_SendMsg(handle, json, Encoding.UTF8.GetByteCount(json));
        }

        private void OnPush(string method, JToken data, MediaGroupEx oMediaGroupEx, string GroupName)
        {
            switch (method)
            {
                case PUSH_DEV_STATUS:
                    {
                        // A devStatus without data raises an empty list. The same list object goes
                        // to both event types.
                        List<DevStatus> oDevStatusList = data == null ? new List<DevStatus>() : data.ToObject<List<DevStatus>>();
                        Raise(VideoEnum.EventCallBackModelType.DevStatuCallBack, VideoEnum.ErrorInfo.Success, oDevStatusList);
                        Raise(VideoEnum.EventCallBackModelType.OnlineDevice, VideoEnum.ErrorInfo.Success, oDevStatusList);
                    }
                    return;
                case PUSH_ALARM:
                    {
                        // One alarm raises three event types that share one DevAlarmModel and its
                        // GPS.
                        DevAlarmModel oDevAlarmModel = ToDevAlarmModel(data.ToObject<AlarmModel>());
                        Raise(VideoEnum.EventCallBackModelType.EVENTCALLBACK_REPORT_ALARM, VideoEnum.ErrorInfo.Success, oDevAlarmModel, null, oDevAlarmModel.GPSVehicleModel);
                        Raise(VideoEnum.EventCallBackModelType.DevAlarmCallBack, VideoEnum.ErrorInfo.Success, oDevAlarmModel, null, oDevAlarmModel.GPSVehicleModel);
                        Raise(VideoEnum.EventCallBackModelType.AlarmPush, VideoEnum.ErrorInfo.Success, oDevAlarmModel, null, oDevAlarmModel.GPSVehicleModel);
                    }
                    return;
                case PUSH_GPS:
                    {
                        GPSVehicleModel oGPSVehicleModel = ToGPSVehicleModel(data.ToObject<GPSModel>());
                        // The tree's device node takes the new position, so later readers of the
                        // pool see it before the events are delivered.
                        NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, oGPSVehicleModel.DeviceId);
                        if (oNodeModeEx != null)
                        {
                            oNodeModeEx.oGPSVehicleModel = oGPSVehicleModel;
                            oNodeModeEx.oDvsModel.nJingDu = oGPSVehicleModel.nJingDu;
                            oNodeModeEx.oDvsModel.nWeiDu = oGPSVehicleModel.nWeiDu;
                            oNodeModeEx.oDvsModel.GpsTime = oGPSVehicleModel.GpsTime;
                        }
                        Raise(VideoEnum.EventCallBackModelType.UpdateGpsCallBack, VideoEnum.ErrorInfo.Success, null, null, oGPSVehicleModel);
                        Raise(VideoEnum.EventCallBackModelType.GpsInfo, VideoEnum.ErrorInfo.Success, null, null, oGPSVehicleModel);
                    }
                    return;
                case PUSH_LOGOUT:
                    Raise(VideoEnum.EventCallBackModelType.EVENTCALLBACK_LOGOUT, VideoEnum.ErrorInfo.Success, null);
                    return;
                case PUSH_NEW_PEER:
                    {
                        PeerModel oPeerModel = data.ToObject<PeerModel>();
                        if (oMediaGroupEx != null)
                        {
                            // Peers and consumers are tracked per room only when the push came
                            // through a room.
                            MediaGroupDatapool.AddPeer(oMediaGroupEx.MediaHandle, oPeerModel);
                        }
                        Raise(VideoEnum.EventCallBackModelType.NewPeer, VideoEnum.ErrorInfo.Success, oPeerModel, GroupName);
                    }
                    return;
                case PUSH_NEW_CONSUMER:
                    {
                        ConsumerModel oConsumerModel = data.ToObject<ConsumerModel>();
                        if (oMediaGroupEx != null)
                        {
                            MediaGroupDatapool.AddConsumer(oMediaGroupEx.MediaHandle, oConsumerModel);
                            // Only admin-room consumers are bound to players. Consumers in other
                            // rooms are left to the event's listeners.
                            if (oMediaGroupEx.isDefaultGroup)
                            {
                                BindConsumer(oMediaGroupEx, oConsumerModel);
                            }
                        }
                        Raise(VideoEnum.EventCallBackModelType.NewConsumer, VideoEnum.ErrorInfo.Success, oConsumerModel, GroupName);
                    }
                    return;
                case PUSH_CLOSE_PEER:
                    {
                        ClosePeerModel oClosePeerModel = data.ToObject<ClosePeerModel>();
                        if (oMediaGroupEx != null)
                        {
                            MediaGroupDatapool.RemovePeer(oMediaGroupEx.MediaHandle, oClosePeerModel.peerId);
                        }
                        Raise(VideoEnum.EventCallBackModelType.ClosePeer, VideoEnum.ErrorInfo.Success, oClosePeerModel, GroupName);
                    }
                    return;
            }
            VideoEnum.EventCallBackModelType bType;
            // Enum.TryParse also accepts numeric text such as "5" and yields that value even when
            // undefined, so purely numeric method names are rejected as unknown.
            if (method == null || !Enum.TryParse(method, out bType) || int.TryParse(method, out int iNumber))
            {
                LogManager.WriteWarningLog("【SDKClientHost》OnPush】unknown push " + method);
                return;
            }
            Raise(bType, VideoEnum.ErrorInfo.Success, ToPushModel(bType, data), GroupName);
        }

        /// <summary>
        /// The model each screen reads from a pushed event; the screens that parse JSON themselves
        /// (playback list, playback control, file upload) get the text.
        /// </summary>
        private static object ToPushModel(VideoEnum.EventCallBackModelType bType, JToken data)
        {
            // A push without data or with JSON null is raised with a null model.
            if (data == null || data.Type == JTokenType.Null)
            {
                return null;
            }
            switch (bType)
            {
                case VideoEnum.EventCallBackModelType.MeetingOut:
                case VideoEnum.EventCallBackModelType.MeetingClose:
                case VideoEnum.EventCallBackModelType.myMeetingOutNotice:
                case VideoEnum.EventCallBackModelType.middleJoin:
                    return data.ToObject<MeetingOut>();
                case VideoEnum.EventCallBackModelType.NewTalker:
                case VideoEnum.EventCallBackModelType.OtherNewTalker:
                case VideoEnum.EventCallBackModelType.TalkOver:
                case VideoEnum.EventCallBackModelType.StopTalk:
                case VideoEnum.EventCallBackModelType.OtherStopTalk:
                case VideoEnum.EventCallBackModelType.TalkTimeOut:
                    return data.ToObject<NewTalker>();
                case VideoEnum.EventCallBackModelType.SubTalkStatus:
                case VideoEnum.EventCallBackModelType.SubTalkStatusNotify:
                    return data.ToObject<SubTalkStatus>();
                case VideoEnum.EventCallBackModelType.VideoMediaPausemediaConsumer:
                case VideoEnum.EventCallBackModelType.VideoMediaResumemediaConsumer:
                    return data.ToObject<RequestMedia>();
                case VideoEnum.EventCallBackModelType.OpenShareVideo:
                    return data.ToObject<shareVideo>();
                case VideoEnum.EventCallBackModelType.GetAiCallBack:
                    return data.ToObject<AiCallBackModel>();
                case VideoEnum.EventCallBackModelType.PeerScoketClosed:
                    return data.ToObject<ClosePeerModel>();
                case VideoEnum.EventCallBackModelType.MCS8_DEV_UPGRADE_RESPONSE:
                    return data.ToObject<ResponseStatus>();
                case VideoEnum.EventCallBackModelType.DevStatuCallBack:
                case VideoEnum.EventCallBackModelType.OnlineDevice:
                case VideoEnum.EventCallBackModelType.EVENTCALLBACK_RECEIVE_GB28181_ALARM_INFO:
                    return data.ToObject<List<DevStatus>>();
                case VideoEnum.EventCallBackModelType.MeetingUserAdd:
                case VideoEnum.EventCallBackModelType.NewGroupConnectCallBack:
                    {
                        TalkMediaGroup oTalkMediaGroup = data.ToObject<TalkMediaGroup>();
                        // A fresh MediaGroupEx is built for the listener only; it is not added to
                        // MediaGroupDatapool.
                        return new MediaGroupEx() { GroupName = oTalkMediaGroup.GroupName, oTalkMediaGroup = oTalkMediaGroup, TalkGroupType = oTalkMediaGroup.TalkGroupType, Ex = data.ToObject<JoinRoomProduct>() };
                    }
                default:
                    // String data is passed as the string itself; objects and arrays are passed as
                    // compact JSON text.
                    return data.Type == JTokenType.String ? (string)data : data.ToString(Formatting.None);
            }
        }

        private static DevAlarmModel ToDevAlarmModel(AlarmModel oAlarmModel)
        {
            DevAlarmModel oDevAlarmModel = new DevAlarmModel();
            // Every alarm push gets a new 32-character hex guid, so two pushes of the same alarm
            // are two models.
            oDevAlarmModel.guid = Guid.NewGuid().ToString("N");
            oDevAlarmModel.DeviceId = oAlarmModel.devId;
            oDevAlarmModel.AlarmTime = oAlarmModel.alarmTime;
            oDevAlarmModel.srcAlarmTime = oAlarmModel.alarmTime;
            oDevAlarmModel.AlarmType = oAlarmModel.alarmType;
            oDevAlarmModel.srcAlarmType = oAlarmModel.alarmType;
            oDevAlarmModel.szDesc = oAlarmModel.alarmDesc;
            oDevAlarmModel.AlarmInfo = oAlarmModel.status;
            // Status 0 is the end of an alarm; any other value is treated as a start.
            oDevAlarmModel.AlarmStartType = oAlarmModel.status == 0 ? VideoEnum.AlarmStartEnd.AlarmEnd : VideoEnum.AlarmStartEnd.AlarmStart;
            // An alarm without GPS carries a null GPSVehicleModel into all three events.
            oDevAlarmModel.GPSVehicleModel = oAlarmModel.GPSModel == null ? null : ToGPSVehicleModel(oAlarmModel.GPSModel);
            oDevAlarmModel.Ex = oAlarmModel.ex;
            return oDevAlarmModel;
        }

        public static GPSVehicleModel ToGPSVehicleModel(GPSModel oGPSModel)
        {
            GPSVehicleModel oGPSVehicleModel = new GPSVehicleModel();
            oGPSVehicleModel.DeviceId = oGPSModel.devId;
            oGPSVehicleModel.nJingDu = oGPSModel.lng;
            oGPSVehicleModel.nWeiDu = oGPSModel.lat;
            oGPSVehicleModel.uiSpeed = oGPSModel.speed;
            oGPSVehicleModel.uiHangXiang = oGPSModel.direct;
            oGPSVehicleModel.GpsTime = oGPSModel.gpsTime;
            oGPSVehicleModel.uiNetWorkType = oGPSModel.netWorkType;
            oGPSVehicleModel.battery = oGPSModel.battery;
            oGPSVehicleModel.totalSize = oGPSModel.totalSize;
            oGPSVehicleModel.useSize = oGPSModel.useSize;
            oGPSVehicleModel.accuracy = oGPSModel.accuracy;
            return oGPSVehicleModel;
        }

        /// <summary>
        /// A consumer in the admin room carries a stream this client asked for: its ssrc goes to
        /// the waiting Player (video) or to a new PcmPlayer (listen-in, playback sound).
        /// </summary>
        private void BindConsumer(MediaGroupEx oMediaGroupEx, ConsumerModel oConsumerModel)
        {
            // Without an encoding there is no ssrc to bind, and the consumer is ignored.
            if (oConsumerModel.RtpParameters == null || oConsumerModel.RtpParameters.encodings == null || oConsumerModel.RtpParameters.encodings.Count == 0)
            {
                return;
            }
            uint ssrc = oConsumerModel.RtpParameters.encodings[0].ssrc;
            appData oAppData = oConsumerModel.appData ?? new appData();
            // The stream is keyed by serverId when the consumer has one, else by devId.
            // StopListenIn removes players by both keys.
            string devId = string.IsNullOrEmpty(oAppData.serverId) ? oAppData.devId : oAppData.serverId;
            if (oConsumerModel.kind == "video")
            {
                Player oPlayer = null;
                // A player started with a sessionId, such as playback, is found by it. Otherwise
                // the live player of device, channel and stream type is used.
                if (!string.IsNullOrEmpty(oAppData.sessionId))
                {
                    oPlayer = PlayerDataPool.GetPlayer(oAppData.sessionId);
                }
                if (oPlayer == null)
                {
                    oPlayer = PlayerDataPool.GetPlayer(Player.StreamType.RealVideo, oAppData.devId, oAppData.channelId, (VideoEnum.StreamType)oAppData.streamType);
                }
                // PlayerDataPool is keyed by RevStreamId, so the player is removed under its old
                // id and added back under the ssrc. DoStreamData then finds it.
                if (oPlayer != null && oPlayer.RevStreamId != new IntPtr(ssrc))
                {
                    PlayerDataPool.Remove(oPlayer.RevStreamId);
                    oPlayer.RevStreamId = new IntPtr(ssrc);
                    PlayerDataPool.Add(oPlayer);
                }
            }
            else if (oConsumerModel.kind == "audio" && PcmPlayerList.GetModelbyId(ssrc) == null)
            {
                int clockRate = LocalConfig.RunConfig.AudioRate;
                int channels = LocalConfig.RunConfig.AudioChannel;
                if (oConsumerModel.RtpParameters.codecs != null && oConsumerModel.RtpParameters.codecs.Count > 0)
                {
                    clockRate = oConsumerModel.RtpParameters.codecs[0].clockRate;
                    // The first codec overrides the configured rate and channel count. For
                    // example, clockRate 8000 and channels 0 give a 16-bit mono 8000 Hz player.
                    channels = Math.Max(1, oConsumerModel.RtpParameters.codecs[0].channels);
                }
                PcmPlayer oPcmPlayer = new PcmPlayer(clockRate, 16, channels);
                oPcmPlayer.RevStreemId = ssrc;
                oPcmPlayer.devId = devId;
                oPcmPlayer.channelId = oAppData.channelId;
                oPcmPlayer.sessionId = oAppData.sessionId;
                oPcmPlayer.RoomId = oMediaGroupEx.GroupName;
                oPcmPlayer.consumerId = oConsumerModel.id;
                PcmPlayerList.Add(ssrc, oPcmPlayer);
            }
        }

        /// <summary>
        /// Media of a room: video goes to the Player of its ssrc, audio (decoded to PCM) to the
        /// PcmPlayer of its ssrc; every frame is also raised as OnFUNRealVideoFrameBack with the
        /// ssrc as pUsr (the meeting tiles pick theirs by it).
        /// </summary>
        private static int DoStreamData(IntPtr pdata, int datalen, uint uTS, int streamType, int subtype, uint ssrc, string encoding_name, int lparam1, int lparam2)
        {
            SDKClientHost host = thisSDKClientHost;
            try
            {
                if (pdata == IntPtr.Zero || datalen <= 0)
                {
                    return 0;
                }
                byte[] data = new byte[datalen];
                // The frame is copied into managed memory before it is handed to players, which do
                // not see the native buffer.
                Marshal.Copy(pdata, data, 0, datalen);
                // The encoding name is upper-cased, so "h264" and "H264" both count as video.
                // Every other encoding is treated as audio.
                string encoding = (encoding_name ?? "").ToUpper();
                IntPtr pUsr = new IntPtr(ssrc);
                if (encoding.Contains("264") || encoding.Contains("265"))
                {
                    bool isH265 = encoding.Contains("265");
                    bool isIframe = IsKeyFrame(data, isH265);
                    Player oPlayer = PlayerDataPool.PlayerByRevStreamId(pUsr);
                    if (oPlayer != null)
                    {
                        oPlayer.SetVideoType(encoding);
                        oPlayer.InputData(data, datalen, isIframe ? StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Video_I : StreamPlayAPI.E_DecoderF_FrameType.E_DecoderF_FrameType_Video_P, uTS);
                    }
                    // The frame event gets the SDK's own pointer, not the managed copy.
                    if (host.OnFUNRealVideoFrameBack != null)
                    {
                        host.OnFUNRealVideoFrameBack(pdata, datalen, isIframe ? VideoEnum.DataFrameType.FRM_TYPE_I : VideoEnum.DataFrameType.FRM_TYPE_P,
                            isH265 ? VideoEnum.DataEndcodeType.VIDEO_H265 : VideoEnum.DataEndcodeType.VIDEO_H264, uTS, pUsr);
                    }
                }
                else
                {
                    byte[] pcm = ToPcm(data, encoding);
                    PcmPlayer oPcmPlayer = PcmPlayerList.GetModelbyId(ssrc);
                    if (oPcmPlayer != null)
                    {
                        oPcmPlayer.InsertData(pcm);
                    }
                    if (host.OnFUNRealVideoFrameBack != null)
                    {
                        // The PCM array is pinned only for the handler call and freed afterwards,
                        // so listeners must copy the data before returning.
                        GCHandle hPcm = GCHandle.Alloc(pcm, GCHandleType.Pinned);
                        try
                        {
                            host.OnFUNRealVideoFrameBack(hPcm.AddrOfPinnedObject(), pcm.Length, VideoEnum.DataFrameType.FRM_TYPE_A, VideoEnum.DataEndcodeType.AUDIO_PCM, uTS, pUsr);
                        }
                        finally
                        {
                            hPcm.Free();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》DoStreamData】" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// An access unit is a key frame when it holds an IDR slice or a parameter set
        /// (H264 NAL 5/7, H265 NAL 16..21/32..34).
        /// </summary>
        public static bool IsKeyFrame(byte[] data, bool isH265)
        {
            // The scan looks for the 00 00 01 start code; a four-byte 00 00 00 01 is matched one
            // byte later. For H264 "00 00 01 65", 0x65 & 0x1f = 5 gives true. For H265 "00 00 01
            // 40", 0x40 >> 1 = 32 gives true.
            for (int i = 0; i + 3 < data.Length; i++)
            {
                if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 1)
                {
                    int nal = isH265 ? (data[i + 3] >> 1) & 0x3f : data[i + 3] & 0x1f;
                    if (isH265 ? (nal >= 16 && nal <= 21) || (nal >= 32 && nal <= 34) : nal == 5 || nal == 7)
                    {
                        return true;
                    }
                    // This skips past the start code; the loop's own i++ lands on the header byte.
                    i += 2;
                }
            }
            return false;
        }

        private static byte[] ToPcm(byte[] data, string encoding)
        {
            if (encoding == "PCMA" || encoding == "PCMU")
            {
                // G.711 has one byte per sample, so the PCM is twice as long. For example, 160
                // bytes of PCMA become 320 bytes of 16-bit little-endian samples.
                byte[] pcm = new byte[data.Length * 2];
                for (int i = 0; i < data.Length; i++)
                {
                    short sample = encoding == "PCMA" ? NAudio.Codecs.ALawDecoder.ALawToLinearSample(data[i]) : NAudio.Codecs.MuLawDecoder.MuLawToLinearSample(data[i]);
                    pcm[2 * i] = (byte)(sample & 0xff);
                    pcm[2 * i + 1] = (byte)((sample >> 8) & 0xff);
                }
                return pcm;
            }
            // Any other encoding is returned as received.
            return data;
        }

        private static void DoDecodedData(IntPtr pData, StreamPlayAPI.E_DecoderF_DecodedType eType, int lWidth, int lHeight, IntPtr lUserData1, IntPtr lUserData2)
        {
            SDKClientHost host = thisSDKClientHost;
            // Only YV12 frames are passed on, and only while a listener is attached.
            if (host == null || host.OnFUNRealDecCBCallBack == null || eType != StreamPlayAPI.E_DecoderF_DecodedType.E_DecoderF_DecodedType_YV12)
            {
                return;
            }
            // YV12: the Y plane, then V, then U, each chroma plane a quarter of Y.
            long ySize = (long)lWidth * lHeight;
            // For a 640×480 frame, ySize = 307200: the second pointer is at offset 384000 and the
            // third at 307200, followed by 640, 320, 640 and 480.
            host.OnFUNRealDecCBCallBack(pData, new IntPtr(pData.ToInt64() + ySize + ySize / 4), new IntPtr(pData.ToInt64() + ySize),
                lWidth, lWidth / 2, lWidth, lHeight, 0, 3, lUserData1);
        }

        private void AudioProducer_OnAudioDataBack(IntPtr pFrameBuf, int nFrameLen, VideoEnum.DataFrameType VideoFrameType, VideoEnum.DataEndcodeType bDataEndcodeType, long llFrameStamp, IntPtr pUsr)
        {
            if (OnProductAudioDataBack != null)
            {
                OnProductAudioDataBack(pFrameBuf, nFrameLen, VideoFrameType, bDataEndcodeType, llFrameStamp, pUsr);
            }
        }

        private void VideoProducer_OnNewFrame(System.Drawing.Bitmap bmp)
        {
            if (OnProductVideoDataBack != null)
            {
                OnProductVideoDataBack(bmp);
            }
        }

        #endregion

        #region 消息

        private static int NewMsgId()
        {
            // Thread-safe; ids start at 1, so 0 stays free to mean "pick a new id" in the send
            // methods.
            return Interlocked.Increment(ref g_MsgId);
        }

        /// <summary>
        /// "" is the gateway; any other name is the media room of that name, or the gateway while
        /// there is no such room.
        /// </summary>
        private static IntPtr GetHandle(string GroupName)
        {
            if (!string.IsNullOrEmpty(GroupName))
            {
                MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
                if (oMediaGroupEx != null && oMediaGroupEx.MediaHandle != IntPtr.Zero)
                {
                    return oMediaGroupEx.MediaHandle;
                }
            }
            return g_GateWayHandle;
        }

        /// <summary>
        /// Data given as JSON text (getPeerList, the parameter console) goes out as JSON, not as a
        /// string.
        /// </summary>
        private static object ToData(object ObjData)
        {
            string strData = ObjData as string;
            if (strData != null)
            {
                string trimmed = strData.TrimStart();
                if (trimmed.StartsWith("{") || trimmed.StartsWith("["))
                {
                    try
                    {
                        // Text that only looks like JSON but does not parse falls through and is
                        // sent as the string. Non-string data is sent as it is.
                        return JToken.Parse(strData);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return ObjData;
        }

        private static bool Send(string GroupName, RequestModel oRequestModel)
        {
            string json = JsonHelper.ObjectToJson(oRequestModel);
            try
            {
                // Success is a native return of 0 or more. An exception counts as not sent.
                return libdevsdk.MCS8_LIBDEVSDK_API_SendMsg(GetHandle(GroupName), json, Encoding.UTF8.GetByteCount(json)) >= 0;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》Send】" + oRequestModel.method + ":" + ex.Message);
                return false;
            }
        }

        public VideoEnum.ErrorInfo SendMsg2Server(string GroupName, string method, object ObjData, int msgId = 0)
        {
            // An explicit msgId lets the caller use the request id as a handle, as StartListenIn
            // and StartTalk do.
            RequestModel oRequestModel = new RequestModel() { id = msgId != 0 ? msgId : NewMsgId(), method = method, data = ToData(ObjData) };
            if (method == METHOD_QUERY_GB_DEV_STATUS)
            {
                // Its reply carries the GB servers' status (EVENTCALLBACK_RECEIVE_GB28181_ALARM_INFO).
                SendMethodList[oRequestModel.id] = method;
            }
            if (!Send(GroupName, oRequestModel))
            {
                // The registration is undone when the message never left.
                SendMethodList.TryRemove(oRequestModel.id, out method);
                return VideoEnum.ErrorInfo.Fail;
            }
            return VideoEnum.ErrorInfo.Success;
        }

        private string GetMsgFromServer(string GroupName, string method, object ObjData, int MsgId)
        {
            RequestModel oRequestModel = new RequestModel() { id = MsgId != 0 ? MsgId : NewMsgId(), method = method, data = ToData(ObjData) };
            // Continuations run asynchronously, so completing the wait on the SDK's message thread
            // does not run the waiter's code on that thread.
            TaskCompletionSource<string> oWait = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The waiter is registered before sending, for the same reason as SendMethodList.
            WaitMsgList[oRequestModel.id] = oWait;
            string strResponse = null;
            // Send failure and timeout both return null; callers must treat null as no answer.
            if (Send(GroupName, oRequestModel) && oWait.Task.Wait(MsgTimeOut))
            {
                strResponse = oWait.Task.Result;
            }
            // The entry is removed in every outcome, so a reply arriving after the timeout is
            // dropped.
            WaitMsgList.TryRemove(oRequestModel.id, out oWait);
            return strResponse;
        }

        public string GetMsgFromServer(string GroupName, string method, object ObjData)
        {
            return GetMsgFromServer(GroupName, method, ObjData, 0);
        }

        public Task<string> SendMsg2ServerBysyn(string GroupName, string method, object ObjData, int MsgId)
        {
            // The blocking wait runs on a pool thread; the task's result is null on timeout.
            return Task.Run(() => GetMsgFromServer(GroupName, method, ObjData, MsgId));
        }

        /// <summary>
        /// The request waits in NetMsgDataPool; the reply with its id fills strResponse. 200 once
        /// sent.
        /// </summary>
        public int SendData2Server(string GroupName, string method, object ObjData, int MsgId)
        {
            RequestModel oRequestModel = new RequestModel() { id = MsgId != 0 ? MsgId : NewMsgId(), method = method, data = ToData(ObjData) };
            // The record is added before sending, so a fast reply can still fill it.
            NetMsgDataPool.Add(oRequestModel);
            if (!Send(GroupName, oRequestModel))
            {
                NetMsgDataPool.Remove(oRequestModel.id);
                return 500;
            }
            return 200;
        }

        #endregion

        #region 视频、监听、对讲、回放

        private static RequestMedia GetRequestMedia(DeviceInfoModel oDeviceInfoModel, string kind)
        {
            RequestMedia oRequestMedia = new RequestMedia();
            oRequestMedia.kind = kind;
            oRequestMedia.devId = oDeviceInfoModel.DeviceId;
            oRequestMedia.channelId = oDeviceInfoModel.ChannelNum;
            // The stream type is sent as its numeric enum value.
            oRequestMedia.streamType = (int)oDeviceInfoModel.nStreamType;
            oRequestMedia.sessionId = oDeviceInfoModel.sessionId;
            oRequestMedia.serverId = oDeviceInfoModel.ServerCode;
            oRequestMedia.realClose = oDeviceInfoModel.realClose;
            return oRequestMedia;
        }

        /// <summary>
        /// Returns the PlayId of the window's Player. A live stream already shown in another window
        /// is only added to that player's OtherWinPlayerList; otherwise mediaMonitor (live) or
        /// playback asks for it. A meeting consumer (ModelEx ConsumerModel) is already flowing.
        /// </summary>
        public IntPtr StartVideo(DeviceInfoModel oDeviceInfoModel)
        {
            string AdminGroupName = LocalConfig.RunConfig.AdminGroupName;
            RecordPlayBack oRecordPlayBack = oDeviceInfoModel.ModelEx as RecordPlayBack;
            ConsumerModel oConsumerModel = oDeviceInfoModel.ModelEx as ConsumerModel;
            Player.StreamType bStreamType = oRecordPlayBack != null ? Player.StreamType.PlayBack : (oConsumerModel != null ? Player.StreamType.Meeting : Player.StreamType.RealVideo);
            // A live stream already open is shared only when no sessionId is given and the stream
            // type matches.
            if (bStreamType == Player.StreamType.RealVideo && string.IsNullOrEmpty(oDeviceInfoModel.sessionId))
            {
                Player oMainPlayer = PlayerDataPool.GetPlayer(Player.StreamType.RealVideo, oDeviceInfoModel.DeviceId, oDeviceInfoModel.ChannelNum, oDeviceInfoModel.nStreamType);
                if (oMainPlayer != null && oMainPlayer.oDeviceInfoModel.nStreamType == oDeviceInfoModel.nStreamType)
                {
                    // The secondary player shares the main player's room, handle and ssrc, but
                    // gets its own decoded-frame callback. No platform request is sent.
                    Player oOtherPlayer = new Player(oDeviceInfoModel, bStreamType) { GroupName = oMainPlayer.GroupName, MediaHandle = oMainPlayer.MediaHandle, RevStreamId = oMainPlayer.RevStreamId };
                    oMainPlayer.OtherWinPlayerList.Add(oOtherPlayer);
                    StartDecodedCallBack(oOtherPlayer);
                    return oOtherPlayer.PlayId;
                }
            }
            Player oPlayer = new Player(oDeviceInfoModel, bStreamType);
            // Meeting consumers already live in their own room and already carry their ssrc.
            // Everything else goes through the admin room and gets its ssrc later in BindConsumer.
            oPlayer.GroupName = oConsumerModel != null ? oConsumerModel.roomId : AdminGroupName;
            oPlayer.MediaHandle = GetHandle(oPlayer.GroupName);
            if (oConsumerModel != null && oConsumerModel.RtpParameters != null && oConsumerModel.RtpParameters.encodings != null && oConsumerModel.RtpParameters.encodings.Count > 0)
            {
                oPlayer.RevStreamId = new IntPtr(oConsumerModel.RtpParameters.encodings[0].ssrc);
            }
            PlayerDataPool.Add(oPlayer);
            StartDecodedCallBack(oPlayer);
            // Only a newly created main player is written back into the channel model.
            oDeviceInfoModel.VideoPlayHandle = oPlayer.PlayId;
            if (oRecordPlayBack != null)
            {
                SendMsg2Server(AdminGroupName, METHOD_PLAYBACK, oRecordPlayBack);
            }
            else if (oConsumerModel == null)
            {
                SendMsg2Server(AdminGroupName, METHOD_MEDIA_MONITOR, GetRequestMedia(oDeviceInfoModel, "video"));
            }
            return oPlayer.PlayId;
        }

        private void StartDecodedCallBack(Player oPlayer)
        {
            if (oPlayer.oDeviceInfoModel.isVideoFUNRealDecCB)
            {
                try
                {
                    StreamPlayAPI.StreamPlayF_API_SetDecodedDataCallback(oPlayer.PlayId, DecodedDataCB, oPlayer.PlayId, IntPtr.Zero);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("【SDKClientHost》StartDecodedCallBack】" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Closes one window. The stream stays while another window shows it (a secondary window
        /// takes the main player's place); the last window of a live stream closes it on the
        /// platform.
        /// </summary>
        public VideoEnum.ErrorInfo StopVideo(IntPtr nPlayHandle)
        {
            Player oMainPlayer = PlayerDataPool.GetMainPlayerByOtherWinListPlayId(nPlayHandle);
            if (oMainPlayer != null)
            {
                // A secondary window is just removed and stopped; the stream and the main player
                // go on.
                Player oOtherPlayer = oMainPlayer.OtherWinPlayerList.First(m => m.PlayId == nPlayHandle);
                oMainPlayer.OtherWinPlayerList.Remove(oOtherPlayer);
                oOtherPlayer.StopVideo();
                return VideoEnum.ErrorInfo.Success;
            }
            Player oPlayer = PlayerDataPool.GetByPlayId(nPlayHandle);
            if (oPlayer == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            // The pool entry goes first because the ssrc key may pass to the promoted player.
            PlayerDataPool.Remove(oPlayer.RevStreamId);
            if (oPlayer.OtherWinPlayerList.Count > 0)
            {
                // The first secondary becomes the main player, takes the rest of the list and the
                // ssrc, and is re-added under that ssrc.
                Player oNewMain = oPlayer.OtherWinPlayerList[0];
                oNewMain.OtherWinPlayerList.AddRange(oPlayer.OtherWinPlayerList.Skip(1));
                oNewMain.RevStreamId = oPlayer.RevStreamId;
                oPlayer.OtherWinPlayerList.Clear();
                PlayerDataPool.Add(oNewMain);
            }
            else if (oPlayer.bStreamType == Player.StreamType.RealVideo)
            {
                // Only a live stream with no remaining windows is closed on the platform, with
                // realClose set. Playback is stopped by RecordPlayStop and meetings by their room.
                RequestMedia oRequestMedia = GetRequestMedia(oPlayer.oDeviceInfoModel, "video");
                oRequestMedia.realClose = true;
                SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, METHOD_CLOSE_MEDIA_MONITOR, oRequestMedia);
            }
            oPlayer.StopVideo();
            return VideoEnum.ErrorInfo.Success;
        }

        public bool CapturePicture(string SavePath, IntPtr nPlayHandle)
        {
            Player oPlayer = PlayerDataPool.GetByPlayId(nPlayHandle);
            return oPlayer != null && oPlayer.CapturePicture(SavePath);
        }

        public VideoEnum.ErrorInfo CapturePictureFromDevice(string DevId, int ChanId)
        {
            return SendMsg2Server("", METHOD_CAPTURE_PICTURE, new CapturePictrue() { DeviceId = DevId, ChanId = ChanId });
        }

        public ImageSize GeDecImageSize(IntPtr playId)
        {
            Player oPlayer = PlayerDataPool.GetByPlayId(playId);
            return oPlayer != null ? oPlayer.GetImageSize() : new ImageSize();
        }

        public VideoEnum.ErrorInfo ShowLastVideoPicture(IntPtr PlayHandle)
        {
            Player oPlayer = PlayerDataPool.GetByPlayId(PlayHandle);
            if (oPlayer == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            oPlayer.ShowLastPicture();
            return VideoEnum.ErrorInfo.Success;
        }

        public IntPtr StartLocalRecord(DeviceInfoModel oDeviceConfigInfo, IntPtr nPlayHandle, string outPath)
        {
            Player oPlayer = PlayerDataPool.GetByPlayId(nPlayHandle);
            if (oPlayer == null)
            {
                return IntPtr.Zero;
            }
            IntPtr handle = oPlayer.StartLocalRecord(outPath);
            // The start is raised either as LocalRecordingStartRet or as an error event, both
            // carrying the channel.
            Raise(handle != IntPtr.Zero ? VideoEnum.EventCallBackModelType.LocalRecordingStartRet : VideoEnum.EventCallBackModelType.EventCallBackModelType_ErrorInfo,
                handle != IntPtr.Zero ? VideoEnum.ErrorInfo.Success : VideoEnum.ErrorInfo.Fail, oPlayer.oDeviceInfoModel);
            return handle;
        }

        public VideoEnum.ErrorInfo StopLocalRecord(string devId, string channelId, VideoEnum.StreamType bStreamType)
        {
            VideoEnum.ErrorInfo error = VideoEnum.ErrorInfo.NoFind;
            foreach (Player oPlayer in PlayerDataPool.GetPlayerByChannelId(devId, channelId))
            {
                // The main player and each of its secondary windows are checked. The list is
                // copied, so stopping a recording cannot disturb the loop.
                foreach (Player oItem in new[] { oPlayer }.Concat(oPlayer.OtherWinPlayerList.ToArray()))
                {
                    if (oItem.bRecordMp4 != null && oItem.oDeviceInfoModel.nStreamType == bStreamType)
                    {
                        // Only players that are recording with the given stream type are stopped.
                        // The result of the last one is returned, or NoFind if there were none.
                        error = oItem.StopLocalRecord();
                        Raise(VideoEnum.EventCallBackModelType.LocalRecordingStopRet, error, oItem.oDeviceInfoModel);
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Listen-in: mediaMonitor for the audio; its consumer becomes a PcmPlayer. The request is
        /// kept in AudioConsumerDataPool so that a stalled stream is asked for again.
        /// </summary>
        public IntPtr StartListenIn(DeviceInfoModel oDeviceInfoModel)
        {
            AudioConsumerDataPool.Add(oDeviceInfoModel);
            // The request id doubles as the listen-in handle returned to the caller.
            int msgId = NewMsgId();
            SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, METHOD_MEDIA_MONITOR, GetRequestMedia(oDeviceInfoModel, "audio"), msgId);
            return new IntPtr(msgId);
        }

        public VideoEnum.ErrorInfo StopListenIn(string devId, string channelId, string serverId)
        {
            AudioConsumerDataPool.Remove(devId, channelId);
            // Players are removed under both keys BindConsumer may have used: serverId (when
            // given) and devId.
            PcmPlayerList.Remove(string.IsNullOrEmpty(serverId) ? devId : serverId, channelId);
            PcmPlayerList.Remove(devId, channelId);
            RequestMedia oRequestMedia = new RequestMedia() { kind = "audio", devId = devId, channelId = channelId, serverId = serverId, realClose = true };
            return SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, METHOD_CLOSE_MEDIA_MONITOR, oRequestMedia);
        }

        /// <summary>
        /// Talk with one device: its sound (listen-in) and this client's microphone into the admin
        /// room.
        /// </summary>
        public IntPtr StartTalk(DeviceInfoModel oDeviceInfoModel)
        {
            string AdminGroupName = LocalConfig.RunConfig.AdminGroupName;
            int msgId = NewMsgId();
            // Nothing else starts when the startTalk request could not be sent; the caller gets
            // Zero.
            if (SendMsg2Server(AdminGroupName, METHOD_START_TALK, GetRequestMedia(oDeviceInfoModel, "audio"), msgId) != VideoEnum.ErrorInfo.Success)
            {
                return IntPtr.Zero;
            }
            // Listen-in is started only when the device's audio is not already requested, so an
            // open listen-in is not requested twice.
            if (AudioConsumerDataPool.GetModelbyId(oDeviceInfoModel.DeviceId, oDeviceInfoModel.ChannelNum) == null)
            {
                StartListenIn(oDeviceInfoModel);
            }
            // The microphone is started in the admin room for every talk; StopTalk turns it off
            // only when the last talk ends.
            StartProductAudio(AdminGroupName);
            IntPtr handle = new IntPtr(msgId);
            TalkList[handle] = oDeviceInfoModel;
            oDeviceInfoModel.TalkPlayHandle = handle;
            return handle;
        }

        public VideoEnum.ErrorInfo StopTalk(IntPtr nPlayHandle)
        {
            DeviceInfoModel oDeviceInfoModel = null;
            if (!TalkList.TryRemove(nPlayHandle, out oDeviceInfoModel))
            {
                // An unknown or already-stopped handle gives NoFind without sending anything.
                return VideoEnum.ErrorInfo.NoFind;
            }
            string AdminGroupName = LocalConfig.RunConfig.AdminGroupName;
            SendMsg2Server(AdminGroupName, METHOD_STOP_TALK, GetRequestMedia(oDeviceInfoModel, "audio"));
            if (TalkList.Count == 0)
            {
                StopProductAudio(AdminGroupName);
            }
            return VideoEnum.ErrorInfo.Success;
        }

        public int RecordPlayStart(PlaybackModel oPlaybackModel)
        {
            RecordPlayBack oRecordPlayBack = new RecordPlayBack();
            oRecordPlayBack.devId = oPlaybackModel.DeviceId;
            oRecordPlayBack.channelId = oPlaybackModel.ChannelNum;
            oRecordPlayBack.kind = "video";
            oRecordPlayBack.streamType = oPlaybackModel.StreamType;
            // Without a sessionId a new one is made, so BindConsumer can find this player by it
            // when the consumer arrives.
            oRecordPlayBack.sessionId = string.IsNullOrEmpty(oPlaybackModel.sSessionID) ? Guid.NewGuid().ToString("N") : oPlaybackModel.sSessionID;
            oRecordPlayBack.fileName = oPlaybackModel.FileName;
            oRecordPlayBack.startTime = oPlaybackModel.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
            oRecordPlayBack.endTime = oPlaybackModel.EndTime.ToString("yyyy-MM-dd HH:mm:ss");
            DeviceInfoModel oDeviceInfoModel = new DeviceInfoModel();
            oDeviceInfoModel.DeviceId = oPlaybackModel.DeviceId;
            oDeviceInfoModel.CameraId = oPlaybackModel.DeviceId;
            oDeviceInfoModel.ChannelNum = oPlaybackModel.ChannelNum;
            oDeviceInfoModel.AvName = oPlaybackModel.AvName;
            oDeviceInfoModel.CellIndex = oPlaybackModel.CellIndex;
            oDeviceInfoModel.WinHandle = new IntPtr(oPlaybackModel.playWnd);
            oDeviceInfoModel.nStreamType = VideoEnum.StreamType.TCP_RECORD;
            oDeviceInfoModel.CurePlayType = VideoEnum.PlayType.PLAY_BACK;
            oDeviceInfoModel.sessionId = oRecordPlayBack.sessionId;
            oDeviceInfoModel.ModelEx = oRecordPlayBack;
            // The PlayId is returned narrowed to int.
            return StartVideo(oDeviceInfoModel).ToInt32();
        }

        public VideoEnum.ErrorInfo RecordPlayStop(IntPtr RecordPlayHandle)
        {
            Player oPlayer = PlayerDataPool.GetByPlayId(RecordPlayHandle);
            if (oPlayer == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            // Both the video and the audio side of the playback are stopped before the window
            // closes.
            foreach (string kind in new[] { "video", "audio" })
            {
                SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, METHOD_STOP_PLAYBACK, GetRequestMedia(oPlayer.oDeviceInfoModel, kind));
            }
            return StopVideo(RecordPlayHandle);
        }

        public VideoEnum.ErrorInfo SearchRecordFile(SearchFileModel oSearchFileModel)
        {
            SearchDeviceModel oSearchDeviceModel = new SearchDeviceModel();
            oSearchDeviceModel.devId = oSearchFileModel.DeviceId;
            // The channel goes out as text, and both times as yyyy-MM-dd HH:mm:ss.
            oSearchDeviceModel.channelId = oSearchFileModel.nChannelNum.ToString();
            oSearchDeviceModel.startTime = oSearchFileModel.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
            oSearchDeviceModel.endTime = oSearchFileModel.EndTime.ToString("yyyy-MM-dd HH:mm:ss");
            oSearchDeviceModel.fileType = (VideoEnum.FileType)oSearchFileModel.FileType;
            return SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, METHOD_RECORD_SEARCH, oSearchDeviceModel);
        }

        #endregion

        #region 设备控制

        public VideoEnum.ErrorInfo PtzCtrl(PtzModel oPtzModel, int RevStreamId)
        {
            return SendMsg2Server("", METHOD_PTZ_CTRL, oPtzModel);
        }

        public VideoEnum.ErrorInfo Subscribe(object ObjEx, VideoEnum.Subscribe bSubscribe)
        {
            return SendMsg2Server("", METHOD_SUBSCRIBE, new { obj = ObjEx, subscribe = (int)bSubscribe });
        }

        public VideoEnum.ErrorInfo StartGetGpsDataList(SearchGpsTrackModel oSearchGpsTrackModel)
        {
            // Without a gateway the search fails at once; otherwise the answer always arrives
            // later through OnEventGpsCBCellBack.
            if (g_GateWayHandle == IntPtr.Zero)
            {
                return VideoEnum.ErrorInfo.Fail;
            }
            Task.Run(() =>
            {
                string text = GetMsgFromServer("", METHOD_GPS_TRACK_SEARCH, oSearchGpsTrackModel);
                ResponseModel<List<DevAlarmModel>> oResponse = text == null ? null : JsonHelper.JsonToObject<ResponseModel<List<DevAlarmModel>>>(text);
                // A timeout or a reply without data is delivered as an empty list.
                List<DevAlarmModel> oList = oResponse != null && oResponse.data != null ? oResponse.data : new List<DevAlarmModel>();
                if (OnEventGpsCBCellBack != null)
                {
                    // All results are delivered as one batch: count, 1, count, 1 and the list.
                    OnEventGpsCBCellBack(oList.Count, 1, oList.Count, 1, oList);
                }
            });
            return VideoEnum.ErrorInfo.Success;
        }

        /// <summary>
        /// Uploads the firmware to the platform's FTP (folder upgradefile), then sends devUpgrade;
        /// the outcome is raised as NETEVENT_DEVICE_UPGRADE.
        /// </summary>
        public int DeviceUpgrade(UpgradeModel oUpgradeModel)
        {
            // Without FTP details from the login reply, or with a missing file, -1 is returned and
            // nothing is uploaded.
            if (_oConnecteInfo == null || _oConnecteInfo.ftp == null || !System.IO.File.Exists(oUpgradeModel.FilePath))
            {
                return -1;
            }
            int upgradeId = NewMsgId();
            // The id is registered before the upload starts, so DoUpgradeMsg can find it from the
            // callback's lparam1.
            UpgradeList[upgradeId] = oUpgradeModel;
            ConnecteInfo.FtpModel ftp = _oConnecteInfo.ftp;
            uint ret = libdevsdk.MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(ftp.ssl ? 1 : 0, oUpgradeModel.FilePath, "upgradefile",
                System.IO.Path.GetFileName(oUpgradeModel.FilePath), ftp.ip, ftp.port, ftp.usr, ftp.pwd, UpgradeMsgCB, upgradeId, 0);
            // A native return of 0 means the upload did not start, so -1 is returned; the
            // registered entry is left in UpgradeList.
            return ret > 0 ? upgradeId : -1;
        }

        private static ConcurrentDictionary<int, UpgradeModel> UpgradeList = new ConcurrentDictionary<int, UpgradeModel>();
        private static SDKDef.message_cb_fun UpgradeMsgCB = new SDKDef.message_cb_fun(DoUpgradeMsg);

        private static int DoUpgradeMsg(int type, IntPtr msg, int msglen, IntPtr lparam1, IntPtr lparam2)
        {
            SDKClientHost host = thisSDKClientHost;
            SDKDef.eDEV_SDK_MSG bType = (SDKDef.eDEV_SDK_MSG)type;
            UpgradeModel oUpgradeModel = null;
            // TryRemove means each upgrade is reported once, whichever message comes first.
            if (bType == SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_FAILED && UpgradeList.TryRemove(lparam1.ToInt32(), out oUpgradeModel))
            {
                Raise(VideoEnum.EventCallBackModelType.NETEVENT_DEVICE_UPGRADE, VideoEnum.ErrorInfo.FAILE_FLAG, oUpgradeModel);
            }
            if (bType == SDKDef.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_COMPLETED && UpgradeList.TryRemove(lparam1.ToInt32(), out oUpgradeModel))
            {
                // The devUpgrade request runs on a pool thread because it blocks for up to
                // MsgTimeOut.
                Task.Run(() =>
                {
                    ConnecteInfo.FtpModel ftp = host._oConnecteInfo.ftp;
                    string fileName = System.IO.Path.GetFileName(oUpgradeModel.FilePath);
                    var oDevUpgrade = new
                    {
                        devId = oUpgradeModel.DeviceId,
                        httpUrl = "http://" + host._oConnecteInfo.webaip.ip + ":" + ftp.httpPort + "/upgradefile/" + fileName,
                        fileSize = new System.IO.FileInfo(oUpgradeModel.FilePath).Length,
                        ftpServer = new { ip = ftp.ip, path = "upgradefile/" + fileName, port = ftp.port, pwd = ftp.pwd, ssl = ftp.ssl, usr = ftp.usr }
                    };
                    string text = host.GetMsgFromServer("", METHOD_DEV_UPGRADE, oDevUpgrade);
                    // Only a reply with ok set counts as SUCCESSFUL; a timeout gives FAILE_FLAG.
                    bool ok = text != null && JsonHelper.JsonToObject<ResponseModel<object>>(text).ok;
                    Raise(VideoEnum.EventCallBackModelType.NETEVENT_DEVICE_UPGRADE, ok ? VideoEnum.ErrorInfo.SUCCESSFUL : VideoEnum.ErrorInfo.FAILE_FLAG, oUpgradeModel);
                });
            }
            return 0;
        }

        public VideoEnum.ErrorInfo SendMCUControl(SendCtrlModel oSendCtrlModel)
        {
            return SendMsg2Server("", METHOD_DEV_CONTROL, oSendCtrlModel);
        }

        public VideoEnum.ErrorInfo SendDevParam(SendCtrlModel oSendCtrlModel)
        {
            return SendMsg2Server("", METHOD_SET_DEV_PARAM, oSendCtrlModel);
        }

        /// <summary>
        /// The config bytes travel as text; the reply's data is the device's answer.
        /// </summary>
        public DevConf.TransparentConfig NetClientTranConfig(string DeviceId, int nType, DevConf.TransparentConfig oTransparentConfig)
        {
            // At most nLength bytes are sent, and never more than the buffer holds. A null buffer
            // sends "".
            string strConfig = oTransparentConfig.cBuffer == null ? "" : Encoding.UTF8.GetString(oTransparentConfig.cBuffer, 0, Math.Min(oTransparentConfig.nLength, oTransparentConfig.cBuffer.Length));
            string text = GetMsgFromServer("", METHOD_TRANSPARENT_CONFIG, new { devId = DeviceId, type = nType, data = strConfig });
            DevConf.TransparentConfig oResult = new DevConf.TransparentConfig();
            oResult.cBuffer = new byte[1024];
            if (text != null)
            {
                JToken data = JObject.Parse(text)["data"];
                // The device's answer is data.data when data is an object, otherwise data itself.
                // String answers are used as they are; others as compact JSON.
                JToken answer = data is JObject ? data["data"] : data;
                byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "" : (answer.Type == JTokenType.String ? (string)answer : answer.ToString(Formatting.None)));
                // The answer is cut to the fixed 1024-byte buffer. For example, a 1500-byte answer
                // gives nLength 1024; no reply gives nLength 0.
                oResult.nLength = Math.Min(bytes.Length, oResult.cBuffer.Length);
                Array.Copy(bytes, oResult.cBuffer, oResult.nLength);
            }
            return oResult;
        }

        public VideoEnum.ErrorInfo GetDeviceInfo(string DeviceId)
        {
            return SendMsg2Server("", METHOD_GET_DEVICE_INFO, new MediaKind() { devId = DeviceId });
        }

        public WebResultModel ChangePassword(UpdatePass oUpdatePass)
        {
            string text = GetMsgFromServer("", METHOD_CHANGE_PASSWORD, oUpdatePass);
            if (text == null)
            {
                // No reply gives result 500.
                return new WebResultModel() { result = 500 };
            }
            ResponseModel<WebResultModel> oResponse = JsonHelper.JsonToObject<ResponseModel<WebResultModel>>(text);
            // A reply without data gives its errorCode as the result.
            return oResponse.data ?? new WebResultModel() { result = oResponse.errorCode };
        }

        #endregion

        #region 媒体房间

        private string GetMediaUrl()
        {
            string ip = oCureDvsModel.IpAddress;
            int port = oCureDvsModel.Port;
            if (_oConnecteInfo != null && !string.IsNullOrEmpty(_oConnecteInfo.mediaIp))
            {
                // With a media address from login, the private address is used when it equals the
                // login address, otherwise mediaIp. mediaPort replaces the port only when
                // positive.
                ip = _oConnecteInfo.MediaPrivateIp == oCureDvsModel.IpAddress ? _oConnecteInfo.MediaPrivateIp : _oConnecteInfo.mediaIp;
                port = _oConnecteInfo.mediaPort > 0 ? _oConnecteInfo.mediaPort : port;
            }
            return (oCureDvsModel.isSSL ? "wss://" : "ws://") + ip + ":" + port;
        }

        /// <summary>
        /// A media instance for the room; the room is joined once the instance is connected.
        /// </summary>
        private IntPtr ConnectMedia(MediaGroupEx oMediaGroupEx)
        {
            IntPtr handle = IntPtr.Zero;
            // The room is marked Connecting before the instance exists.
            oMediaGroupEx.CureStatus = MediaGroupEx.Status.Connecting;
            try
            {
                // The room's UserData goes to the SDK and comes back as lparam1 in DoMediaMsg,
                // which is how events find the room.
                libdevsdk.MCS8_LIBDEVSDK_API_CreateMediaInstanceWithCB(ref handle, GetMediaUrl(), MediaMsgCB, (int)oMediaGroupEx.UserData, 0);
                if (handle != IntPtr.Zero)
                {
                    // The room is registered only after the handle exists. Events that arrive
                    // before this are covered by OnMediaEvent's polling.
                    MediaGroupDatapool.Add(handle, oMediaGroupEx);
                    libdevsdk.MCS8_LIBDEVSDK_API_SetStreamCB(handle, StreamDataCB, oMediaGroupEx.UserData, IntPtr.Zero);
                    libdevsdk.MCS8_LIBDEVSDK_API_SetAudioInfo(handle, ToAudioInfo(oMediaGroupEx.oMediaAudioInfo));
                    libdevsdk.MCS8_LIBDEVSDK_API_SetVideoInfo(handle, ToVideoInfo(oMediaGroupEx.oMediaVideoInfo));
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》ConnectMedia】" + ex.Message);
            }
            // Zero means failure; in that case the room was never added to MediaGroupDatapool.
            return handle;
        }

        private static SDKDef.AudioInfo ToAudioInfo(MediaAudioInfo oMediaAudioInfo)
        {
            SDKDef.AudioInfo oAudioInfo = new SDKDef.AudioInfo();
            // The track buffer is always 1024 bytes. With no info, the other fields keep their
            // defaults.
            oAudioInfo.track = new byte[1024];
            if (oMediaAudioInfo != null)
            {
                oAudioInfo.bValid = oMediaAudioInfo.bValid;
                oAudioInfo.payload_type = oMediaAudioInfo.payload_type;
                oAudioInfo.type = oMediaAudioInfo.type;
                oAudioInfo.encoding_name = oMediaAudioInfo.encoding_name;
                oAudioInfo.clock_rate = oMediaAudioInfo.clock_rate;
                oAudioInfo.channel = oMediaAudioInfo.channel;
            }
            return oAudioInfo;
        }

        private static SDKDef.VideoInfo ToVideoInfo(MediaVideoInfo oMediaVideoInfo)
        {
            SDKDef.VideoInfo oVideoInfo = new SDKDef.VideoInfo();
            oVideoInfo.track = new byte[1024];
            if (oMediaVideoInfo != null)
            {
                oVideoInfo.bValid = oMediaVideoInfo.bValid;
                oVideoInfo.payload_type = oMediaVideoInfo.payload_type;
                oVideoInfo.encoding_name = oMediaVideoInfo.encoding_name;
                oVideoInfo.clock_rate = oMediaVideoInfo.clock_rate;
                oVideoInfo.nfps = oMediaVideoInfo.nfps;
                oVideoInfo.width = oMediaVideoInfo.width;
                oVideoInfo.height = oMediaVideoInfo.height;
                oVideoInfo.framecount = oMediaVideoInfo.framecount;
            }
            return oVideoInfo;
        }

        public IntPtr CreateMediaRoomData(TalkMediaGroup oTalkMediaGroup, VideoEnum.TalkGroupType TalkGroupType, MediaAudioInfo oMediaAudioInfo, MediaVideoInfo oMediaVideoInfo)
        {
            // A room with the same name is left first, so it never has two instances.
            if (MediaGroupDatapool.GetMediaGroupEx(oTalkMediaGroup.GroupName) != null)
            {
                LeaveRoom(oTalkMediaGroup.GroupName);
            }
            MediaGroupEx oMediaGroupEx = new MediaGroupEx();
            oMediaGroupEx.GroupName = oTalkMediaGroup.GroupName;
            oMediaGroupEx.oTalkMediaGroup = oTalkMediaGroup;
            oMediaGroupEx.TalkGroupType = TalkGroupType;
            // Only the admin room is the default group, and only there does BindConsumer bind
            // consumers to players.
            oMediaGroupEx.isDefaultGroup = TalkGroupType == VideoEnum.TalkGroupType.ttADMINGROUP;
            oMediaGroupEx.isAuto2Product = oTalkMediaGroup.isAuto2Product;
            oMediaGroupEx.isVideoProduct = oTalkMediaGroup.isVideoProduct;
            oMediaGroupEx.isVideoProductPause = oTalkMediaGroup.isVideoProductPause;
            oMediaGroupEx.isAudioProduct = oTalkMediaGroup.isAudioProduct;
            oMediaGroupEx.isAudioProductPause = oTalkMediaGroup.isAudioProductPause;
            oMediaGroupEx.isCreateConsumer = oTalkMediaGroup.isCreatrConsumer;
            // Null info keeps whatever MediaGroupEx starts with.
            if (oMediaAudioInfo != null) oMediaGroupEx.oMediaAudioInfo = oMediaAudioInfo;
            if (oMediaVideoInfo != null) oMediaGroupEx.oMediaVideoInfo = oMediaVideoInfo;
            return ConnectMedia(oMediaGroupEx);
        }

        /// <summary>
        /// ReconnectThread: a dropped room gets a new media instance; players and Utils.MediaHandle
        /// follow the new handle.
        /// </summary>
        public static void ReConectMeidea(MediaGroupEx group, IntPtr oldHandle)
        {
            if (thisSDKClientHost == null)
            {
                // Does nothing until an SDKClientHost has been constructed.
                return;
            }
            IntPtr handle = thisSDKClientHost.ConnectMedia(group);
            PlayerDataPool.UpdateMediaHandle(oldHandle, handle);
            if (Utils.MediaHandle == oldHandle)
            {
                Utils.MediaHandle = handle;
            }
        }

        public int QueryRoom(IntPtr SocketHandle, string roomName)
        {
            return libdevsdk.MCS8_LIBDEVSDK_API_QueryRoom(SocketHandle, roomName);
        }

        public int JoinRoom(IntPtr SocketHandle, string roomName)
        {
            return libdevsdk.MCS8_LIBDEVSDK_API_JoinRoom(SocketHandle, roomName);
        }

        public VideoEnum.ErrorInfo QueryAndJoinRoom(IntPtr SocketHandle, string roomName)
        {
            // The join is attempted only when the query returns 0 or more.
            if (QueryRoom(SocketHandle, roomName) < 0 || JoinRoom(SocketHandle, roomName) < 0)
            {
                return VideoEnum.ErrorInfo.Fail;
            }
            return VideoEnum.ErrorInfo.Success;
        }

        public void LeaveRoom(string groupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(groupName);
            if (oMediaGroupEx == null)
            {
                return;
            }
            // ActiveDisconnection is set before the instance is released, so the exit event it
            // causes is not taken for a dropped connection.
            oMediaGroupEx.CureStatus = MediaGroupEx.Status.ActiveDisconnection;
            IntPtr handle = oMediaGroupEx.MediaHandle;
            // The room leaves the pool, and its players and PCM players are cleared before the
            // native release.
            MediaGroupDatapool.Remove(handle);
            PlayerDataPool.ClearByRoomId(groupName);
            PcmPlayerList.ClearByRoomId(groupName);
            try
            {
                libdevsdk.MCS8_LIBDEVSDK_API_LeaveRoom(handle);
                libdevsdk.ReleaseInstance(libdevsdk.CloseType.MediaClient, handle);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》LeaveRoom】" + ex.Message);
            }
            // Both capture producers are stopped on every leave, whichever room it was.
            StopAudioProducer();
            StopVideoProducer();
        }

        public int CreateProducer(IntPtr SocketHandle, string roomName)
        {
            return libdevsdk.MCS8_LIBDEVSDK_API_CreateProducer(SocketHandle, roomName);
        }

        public int CloseProducer(IntPtr SocketHandle, int producerHandle)
        {
            // Producer handle 0 closes the instance's default producer; any other value closes
            // that one producer.
            return producerHandle != 0 ? libdevsdk.MCS8_LIBDEVSDK_API_CloseProducerEx(SocketHandle, producerHandle) : libdevsdk.MCS8_LIBDEVSDK_API_CloseProducer(SocketHandle);
        }

        /// <summary>
        /// pauseAudioOrVideo: 0 audio, 1 video, 2 both.
        /// </summary>
        public void PauseProducer(string GroupName, bool bPause, int pauseAudioOrVideo)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return;
            }
            // 0 changes only the audio flag, 1 only the video flag, and 2 both. The flags are
            // restored when the room joins again.
            if (pauseAudioOrVideo != 1)
            {
                oMediaGroupEx.isAudioProductPause = bPause;
            }
            if (pauseAudioOrVideo != 0)
            {
                oMediaGroupEx.isVideoProductPause = bPause;
            }
            libdevsdk.MCS8_LIBDEVSDK_API_PauseProducer(oMediaGroupEx.MediaHandle, bPause, pauseAudioOrVideo);
        }

        public int InputVideo(IntPtr SocketHandle, IntPtr producerHandle, byte[] pdata, int data_len, long timestamp, int isIframe)
        {
            if (producerHandle == IntPtr.Zero)
            {
                return libdevsdk.MCS8_LIBDEVSDK_API_InputVideo(SocketHandle, pdata, data_len, timestamp, isIframe);
            }
            // With a producer handle, the Ex call takes it as int and the timestamp as unsigned.
            return libdevsdk.MCS8_LIBDEVSDK_API_InputVideoEx(SocketHandle, producerHandle.ToInt32(), pdata, data_len, (ulong)timestamp, isIframe);
        }

        public int InputAudio(IntPtr SocketHandle, IntPtr producerHandle, byte[] pdata, int data_len, long timestamp)
        {
            if (producerHandle == IntPtr.Zero)
            {
                // Same rule as InputVideo: Zero goes to the default producer.
                return libdevsdk.MCS8_LIBDEVSDK_API_InputAudio(SocketHandle, pdata, data_len, timestamp);
            }
            return libdevsdk.MCS8_LIBDEVSDK_API_InputAudioEx(SocketHandle, producerHandle.ToInt32(), pdata, data_len, (ulong)timestamp);
        }

        public int CreateCustomer(IntPtr SocketHandle, string roomName)
        {
            return libdevsdk.MCS8_LIBDEVSDK_API_CreateCustomer(SocketHandle, roomName);
        }

        public void PauseCustomer(string GroupName, string customerId, int bPause)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx != null)
            {
                libdevsdk.MCS8_LIBDEVSDK_API_PauseCustomer(oMediaGroupEx.MediaHandle, customerId, bPause);
            }
        }

        /// <summary>
        /// Pauses or resumes a device's sound on the platform (admin room); isPlay tells the other
        /// windows of the channel that it plays again.
        /// </summary>
        public void PauseCustomerByDevId(string devId, string channelId, string sessionId, bool bPause, bool isPlay, string serverId)
        {
            RequestMedia oRequestMedia = new RequestMedia() { kind = "audio", devId = devId, channelId = channelId, sessionId = sessionId, serverId = serverId };
            SendMsg2Server(LocalConfig.RunConfig.AdminGroupName, bPause ? METHOD_PAUSE_CONSUMER : METHOD_RESUME_CONSUMER, oRequestMedia);
            if (!bPause && isPlay)
            {
                Raise(VideoEnum.EventCallBackModelType.PlayAudioNotify, VideoEnum.ErrorInfo.Success, oRequestMedia);
            }
        }

        public VideoEnum.ErrorInfo CloseCustomer(IntPtr SocketHandle)
        {
            return libdevsdk.MCS8_LIBDEVSDK_API_CloseCustomer(SocketHandle) >= 0 ? VideoEnum.ErrorInfo.Success : VideoEnum.ErrorInfo.Fail;
        }

        public void RequestConsumerKeyFrame(string GroupName, string customerId)
        {
            SendMsg2Server(GroupName, METHOD_REQUEST_KEY_FRAME, new RequestConsumerKeyFrameModel() { consumerId = customerId });
        }

        public VideoEnum.ErrorInfo StartProductVideo(string GroupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            oMediaGroupEx.isVideoProduct = true;
            oMediaGroupEx.isVideoProductPause = false;
            // Argument 1 resumes only the video producer before capture starts.
            libdevsdk.MCS8_LIBDEVSDK_API_PauseProducer(oMediaGroupEx.MediaHandle, false, 1);
            VideoProducer.StartVideo(this);
            return VideoEnum.ErrorInfo.Success;
        }

        public VideoEnum.ErrorInfo StopProductVideo(string GroupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            oMediaGroupEx.isVideoProductPause = true;
            // The pause flag is set, so a rejoin does not restart the capture.
            libdevsdk.MCS8_LIBDEVSDK_API_PauseProducer(oMediaGroupEx.MediaHandle, true, 1);
            StopVideoProducer();
            return VideoEnum.ErrorInfo.Success;
        }

        public VideoEnum.ErrorInfo StartProductAudio(string GroupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            oMediaGroupEx.isAudioProduct = true;
            oMediaGroupEx.isAudioProductPause = false;
            // Argument 0 resumes only the audio producer.
            libdevsdk.MCS8_LIBDEVSDK_API_PauseProducer(oMediaGroupEx.MediaHandle, false, 0);
            try
            {
                // The capture device is opened here; where there is none the producer reports
                // FaildMicExption itself.
                return AudioProducer.StartAudio(this);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("【SDKClientHost》StartProductAudio】" + ex.Message);
                Raise(VideoEnum.EventCallBackModelType.LocalMediaErrorBack, VideoEnum.ErrorInfo.FaildMicExption, null, GroupName);
                return VideoEnum.ErrorInfo.FaildMicExption;
            }
        }

        public VideoEnum.ErrorInfo StopProductAudio(string GroupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            // The pause flag survives a rejoin, so the microphone stays off after a reconnection.
            oMediaGroupEx.isAudioProductPause = true;
            libdevsdk.MCS8_LIBDEVSDK_API_PauseProducer(oMediaGroupEx.MediaHandle, true, 0);
            StopAudioProducer();
            return VideoEnum.ErrorInfo.Success;
        }

        /// <summary>
        /// The producers stop only when no room sends any more.
        /// </summary>
        private static void StopAudioProducer()
        {
            AudioProducer.StopAudio();
        }

        private static void StopVideoProducer()
        {
            VideoProducer.StopVideo();
        }

        public VideoEnum.ErrorInfo ApplyTalk(string GroupName)
        {
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx == null)
            {
                return VideoEnum.ErrorInfo.NoFind;
            }
            return libdevsdk.MCS8_LIBDEVSDK_API_ApplyTalk(oMediaGroupEx.MediaHandle) >= 0 ? VideoEnum.ErrorInfo.Success : VideoEnum.ErrorInfo.Fail;
        }

        public VideoEnum.ErrorInfo StopTalk(string GroupName)
        {
            // The floor is released with freeTalker before the microphone stops.
            SendMsg2Server(GroupName, METHOD_FREE_TALKER, null);
            return StopProductAudio(GroupName);
        }

        /// <summary>
        /// Mutes every player of the room.
        /// </summary>
        public VideoEnum.ErrorInfo CloseSound(string GroupName)
        {
            foreach (PcmPlayer oPcmPlayer in PcmPlayerList.GetAllModel().Where(m => m.RoomId == GroupName))
            {
                // The flag and the Pause call are both set, so the player stays muted.
                oPcmPlayer.isPause = true;
                oPcmPlayer.Pause(true);
            }
            MediaGroupEx oMediaGroupEx = MediaGroupDatapool.GetMediaGroupEx(GroupName);
            if (oMediaGroupEx != null)
            {
                // Video players of the room are found by its media handle and have their sound
                // turned off.
                List<Player> oPlayerList = PlayerDataPool.PlayerListByMediaHandle(oMediaGroupEx.MediaHandle);
                if (oPlayerList != null)
                {
                    foreach (Player oPlayer in oPlayerList)
                    {
                        oPlayer.OpenSound(false);
                    }
                }
            }
            return VideoEnum.ErrorInfo.Success;
        }

        #endregion
    }
}
