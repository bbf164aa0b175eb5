/*
 * Wraps the native serial stream SDK for device discovery and configuration. SearchDevList starts
 * a broadcast search, and each native reply is copied into a managed struct, turned into a DevInfo
 * and raised through OnSearchDevInfoCallback. Login creates and initializes a config instance,
 * keeps its handle in a static field and returns it. GetConfigFromDev and SetConfig2Dev send UTF-8
 * JSON through a handle. Replies arrive in DoDev_config_recv_cb, are classified in
 * DoDevConfigRecCb and raised through OnSdkWaperRespone. Both events are raised on thread-pool
 * threads through BeginInvoke, so subscribers that touch UI must marshal back to the UI thread
 * themselves.
 */
using Client.Comm;
using Client.IXTATEC.DeviceConf.Model;
using System;
using System.Linq;
using System.Text;

namespace Client.IXTATEC.DeviceConf
{
    public class DevApiWaper
    {

        /// <summary>
        /// 搜索到设备
        /// </summary>
        public static event SearchDevInfoCallbackDelegate OnSearchDevInfoCallback;
        /// <summary>
        /// 接收到
        /// </summary>
        public static event SdkWaperResponeDelegate OnSdkWaperRespone;
        /// <summary>
        /// 标记是否已初始化，保证初始化一次
        /// </summary>
        public static bool isInit = false;

        /// <summary>
        /// Held in a static field so the delegate stays reachable for the garbage collector while
        /// native code keeps its function pointer; a delegate created inline in the call could be
        /// collected, and a later broadcast reply would then call into a freed thunk.
        /// </summary>
        public static DevConfigApi.broadcast_data_cb BroadcastBack = new DevConfigApi.broadcast_data_cb(DevBroadcast_data_cb);

        /// <summary>
        /// Calls SERIALSTREAMSDK_Init only while isInit is false, so later calls do nothing;
        /// SearchDevList calls it, but Login does not call it itself.
        /// </summary>
        public static void Init()
        {
            if (!isInit)
            {
                DevConfigApi.SERIALSTREAMSDK_Init();
                isInit = true;
            }
        }

        public static void SearchDevList()
        {
            Init();
            // Each reply to the search is delivered to DevBroadcast_data_cb through BroadcastBack;
            // the 100 is the SDK's custom lparam argument, and DoDevBroadcast does not read its
            // lparam.
            DevConfigApi.SERIALSTREAMSDK_SearchDevices(BroadcastBack, 100);
        }

        /// <summary>
        /// Pinfo is the native address of a GS_RECVPARAM_INFO; the struct is marshaled into a
        /// managed copy inside the callback, and only that copy is handed to DoDevBroadcast, which
        /// runs on a thread-pool thread through BeginInvoke so this callback returns without
        /// waiting on event subscribers.
        /// </summary>
        public static void DevBroadcast_data_cb(int Pinfo, int lparam)
        {
            DevConfigApi.GS_RECVPARAM_INFO info = VideoStruct.PtrMarshalPtrToStruct<DevConfigApi.GS_RECVPARAM_INFO>(new IntPtr(Pinfo));
            DoDevBroadcastDelegate oDoDevBroadcastDelegate = new DoDevBroadcastDelegate(DoDevBroadcast);
            oDoDevBroadcastDelegate.BeginInvoke(info, lparam, null, null);

        }

        private static void DoDevBroadcast(DevConfigApi.GS_RECVPARAM_INFO info, int lparam)
        {
            // Without a subscriber the reply is dropped and no DevInfo is built.
            if (OnSearchDevInfoCallback != null)
            {
                DevInfo oDevInfo = new DevInfo();
                // Company type is taken from byte index 6 of the 16-byte ver_hardware array.
                oDevInfo.CompanyType = info.ver_hardware[6];

                byte[] bMatch = new byte[3];
                Array.Copy(info.dev_id, 0, bMatch, 0, 3);
                string sobj1 = Utils.byteToHexStr(bMatch);
                // DevId is D, then the hex of the first three dev_id bytes, then the high nibble
                // of the fourth: if byteToHexStr gives 123456 and dev_id[3] is 0x7A (122), 122 /
                // 16 = 7, so the id is D1234567.
                sobj1 = "D" + sobj1 + ((info.dev_id[3]) / 16).ToString("X");
                oDevInfo.DevId = sobj1;
                oDevInfo.DevName = info.dev_name;
                oDevInfo.IpAddress = info.ip_value;
                string strMacAddress = "";
                // mac_value holds 7 bytes, but the loop stops at index 5, so only the first six
                // bytes are formatted, with a dash after each except the sixth: 00 1A 2B 3C 4D 5E
                // gives 00-1A-2B-3C-4D-5E.
                for (int i = 0; i < info.mac_value.Length - 1; i++)
                {
                    strMacAddress += info.mac_value[i].ToString("X2");
                    if (i < info.mac_value.Length - 2)
                    {
                        strMacAddress += "-";
                    }
                }
                oDevInfo.MacAddress = strMacAddress;
                oDevInfo.Netmask = info.netmask_value;
                // rtsp_port and web_port are marshaled as signed 16-bit values, so a port above
                // 32767 arrives here negative; 0xFFFF reads as -1.
                oDevInfo.RtspPort = info.rtsp_port;
                oDevInfo.WebPort = info.web_port;
                oDevInfo.VarSoftware = info.ver_software;
                OnSearchDevInfoCallback(oDevInfo);
            }

        }


        /// <summary>
        /// handle holds the instance from the latest Login, and a new Login replaces it; token
        /// starts at 0, and Login proceeds only while it is 0 or below.
        /// </summary>
        static int handle = 0;
        static long token = 0;



        /// <summary>
        /// Kept static for the same reason as BroadcastBack, so the delegates stay alive while
        /// native code may still call them after InitConfigInstance.
        /// </summary>
        static DevConfigApi.dev_config_recv_cb bdev_config_recv_cb = new DevConfigApi.dev_config_recv_cb(DoDev_config_recv_cb);
        static DevConfigApi.dev_message_cb bdev_message_cb = new DevConfigApi.dev_message_cb(DoDev_message_cb);





        /// <summary>
        /// Logs in with the device account of the local settings on port 19437. The instance
        /// handle is also passed as lparam, so replies carry it back as their handle. Returns 0
        /// when skipped.
        /// </summary>
        public static int Login(DevInfo oDevInfo)//用户名,密码和IP
        {

            if (oDevInfo != null&&token<=0)
            {
                // Each call that passes the check creates a new native instance and overwrites the
                // static handle.
                handle =   DevConfigApi.SERIALSTREAMSDK_CreateConfigInstance();
                DevConfigApi.SERIALSTREAMSDK_InitConfigInstance(handle,  LocalConfig.RunConfig.DevConfigUserName,  LocalConfig.RunConfig.DevConfigPassword, oDevInfo.IpAddress, 19437,bdev_config_recv_cb, bdev_message_cb, handle);
                return handle;
            }
            return 0;
        }



        #region 回调
        /// <summary>
        /// buf is the native address of len bytes of UTF-8 JSON; the bytes are copied and decoded
        /// inside the callback, and classification then runs on a thread-pool thread with lparam
        /// passed on as the instance handle. If the copy or the decoding throws, nothing is
        /// dispatched.
        /// </summary>
        public static void DoDev_config_recv_cb(int buf, int len, int lparam)
        {

            try
            {
                byte[] bDate = new byte[len];
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)buf, bDate, 0, len);
                string strContent = Encoding.UTF8.GetString(bDate);

                DevConfigRecCbDelegate oDevRecCbDelegate = new DevConfigRecCbDelegate(DoDevConfigRecCb);
                oDevRecCbDelegate.BeginInvoke(strContent, lparam, null, null);
            }

            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Builds one SdkWaperRespone per reply. The text is first read as
        /// ResponseModel&lt;TypeModel&gt; only to get message, method, code and data.cmd; if that
        /// gives null, no event is raised. For code 200 the branches are tried top to bottom, and
        /// the first match sets cmd and the typed data. Replies with any other code are raised with
        /// message, method and code, but without cmd or data assigned here.
        /// </summary>
        static void DoDevConfigRecCb(string strContent, int handle)
        {
            
            SdkWaperRespone oSdkWaperRespone = new SdkWaperRespone();
            oSdkWaperRespone.Handle = handle;
            #region 判断是什么类型的回调
            ResponseModel<TypeModel> rm = JsonHelper.JsonToObject<ResponseModel<TypeModel>>(strContent);
            if (rm !=null)
            {
                oSdkWaperRespone.message = rm.message;
                oSdkWaperRespone.method = rm.method;
                oSdkWaperRespone.code = rm.code;
                #region 成功执行回调
                if (rm.code == 200&&rm !=null)
                {
                    //登录回调
                    if (rm.data != null && rm.data.cmd == (int)DevConfigEnum.CmdType.none && strContent.Contains("token"))
                    {
                        // A login reply is recognized by cmd none (0) together with the text token
                        // anywhere in the JSON; cmd is then reported as LOGIN, and if the typed
                        // parse gives no data, cmd stays unassigned.
                        ResponseModel<LoginModel> oLoginRespone = JsonHelper.JsonToObject<ResponseModel<LoginModel>>(strContent);
                        if (oLoginRespone != null && oLoginRespone.data != null)
                        {
                            oSdkWaperRespone.cmd = DevConfigEnum.CmdType.LOGIN;
                            oSdkWaperRespone.data = oLoginRespone.data;
                        }
                    }

                    else if (strContent.Contains("WifiEnable") && strContent.Contains("APEnable") && strContent.Contains("IPAddress"))
                    {
                        ResponseModel<GetWifiModel> oGetWifiModelRespone = JsonHelper.JsonToObject<ResponseModel<GetWifiModel>>(strContent);

                        if (oGetWifiModelRespone != null)
                        {
                            oSdkWaperRespone.data = oGetWifiModelRespone.data;
                            oSdkWaperRespone.cmd = DevConfigEnum.CmdType.CW_GET_WIFI;

                        }
                    }
                    else if (strContent.Contains("ScreenPsk") && strContent.Contains("UserId") && strContent.Contains("UnitId"))
                    {
                        ResponseModel<GetCompany> oGetCompanyRespone = JsonHelper.JsonToObject<ResponseModel<GetCompany>>(strContent);
                        if (oGetCompanyRespone != null)
                        {
                            oSdkWaperRespone.data = oGetCompanyRespone.data;
                            oSdkWaperRespone.cmd = DevConfigEnum.CmdType.CW_GET_UI;
                        }

                    }
                    else if (strContent.Contains("Babelstar") && strContent.Contains("BabelstarAddress") && strContent.Contains("BabelstarPort"))
                    {
                        ResponseModel<GetCenterParam> oGetCernterRespone = JsonHelper.JsonToObject<ResponseModel<GetCenterParam>>(strContent);
                        if (oGetCernterRespone != null)
                        {
                            oSdkWaperRespone.data = oGetCernterRespone.data;
                            oSdkWaperRespone.cmd = DevConfigEnum.CmdType.CW_GET_PLATFORMPARAM;
                        }

                    }
                    else if (strContent.Contains("Day") && strContent.Contains("DaylightSaveTimeEnable") && strContent.Contains("TimeZoneId"))
                    {
                        ResponseModel<DevDataTime> oGetCernterRespone = JsonHelper.JsonToObject<ResponseModel<DevDataTime>>(strContent);

                        if (oGetCernterRespone != null)
                        {
                            oSdkWaperRespone.data = oGetCernterRespone.data;

                            oSdkWaperRespone.cmd = DevConfigEnum.CmdType.CW_GETTIME;
                        }

                    }


                    else
                    {
                        // Falls back to the numeric cmd. The value is cast to CmdType even when no
                        // member has it and is reported as cmd either way. Only device info,
                        // company (when the key check above did not match) and video encode
                        // replies also get typed data.
                        DevConfigEnum.CmdType oGdType = rm.data != null ? (DevConfigEnum.CmdType)rm.data.cmd : DevConfigEnum.CmdType.none;
                        oSdkWaperRespone.cmd = oGdType;
                        switch (oGdType)
                        {
                            case DevConfigEnum.CmdType.CW_GETDEVICEINFO:
                                ResponseModel<GetDeviceInfo> oGetDevInfo = JsonHelper.JsonToObject<ResponseModel<GetDeviceInfo>>(strContent);
                                if (oGetDevInfo != null)
                                {
                                    oSdkWaperRespone.data = oGetDevInfo.data;
                                }
                                break;
                            case DevConfigEnum.CmdType.CW_GET_UI:
                                ResponseModel<GetCompany> oCompanyRespone = JsonHelper.JsonToObject<ResponseModel<GetCompany>>(strContent);

                                if (oCompanyRespone != null)
                                {
                                    oSdkWaperRespone.data = oCompanyRespone.data;
                                }
                                break;

                            case DevConfigEnum.CmdType.CW_GETVIDEOENCODE:
                                ResponseModel<VideoDecodeModel> oVideoDecodeModel = JsonHelper.JsonToObject<ResponseModel<VideoDecodeModel>>(strContent);
                                if (oVideoDecodeModel != null)
                                {
                                    oSdkWaperRespone.data = oVideoDecodeModel.data;
                                }
                                break;






                            default:
                                break;
                        }

                    }

                }
                #endregion
                // Raised for every reply that parsed, whether or not a branch recognized it.
                if (OnSdkWaperRespone != null)
                {

                    OnSdkWaperRespone(oSdkWaperRespone);
                }
            }
            #endregion
        }

        #endregion


        static void DoDev_message_cb(int cmdType, int message, int lparam)
        {

        }


        /// <summary>
        /// 发送命令获得配置以及存储数据
        /// </summary>
        /// <param name="oRequestModel"></param>
        public static void GetConfigFromDev(RequestModel<GetCmdModel> oRequestModel,int _handle)
        {

            // Both overloads serialize the request the same way and differ only in the payload
            // type of the request.
            string strSendInfo = JsonHelper.ObjectToJson(oRequestModel,false);
            //需要指定使用的编码，如果不设置则采用当前系统的默认编码
            byte[] bSenInfo = System.Text.Encoding.UTF8.GetBytes(strSendInfo);

            // The length sent is the UTF-8 byte count, not the string length; 设 is one char but
            // three bytes.
            DevConfigApi.SERIALSTREAMSDK_SetConfig(_handle, bSenInfo, bSenInfo.Length);
        }

        /// <summary>
        /// 拿设置视频解码参数
        /// </summary>
        /// <param name="oRequestModel"></param>
        public static void GetConfigFromDev(RequestModel<GetCmdDecodeModel> oRequestModel, int _handle)
        {

            string strSendInfo = JsonHelper.ObjectToJson(oRequestModel, false);
            //需要指定使用的编码，如果不设置则采用当前系统的默认编码
            byte[] bSenInfo = System.Text.Encoding.UTF8.GetBytes(strSendInfo);

            DevConfigApi.SERIALSTREAMSDK_SetConfig(_handle, bSenInfo, bSenInfo.Length);
        }

        /// <summary>
        /// 设置给dev发送信息
        /// </summary>
        /// <param name="strSetParam"></param>
        public static void SetConfig2Dev(string strSetParam, int _handle)
        {


            //需要指定使用的编码，如果不设置则采用当前系统的默认编码
            byte[] bSenInfo = System.Text.Encoding.UTF8.GetBytes(strSetParam);

            // strSetParam is sent as given, so the caller must already have built the complete
            // JSON request.
            DevConfigApi.SERIALSTREAMSDK_SetConfig(_handle, bSenInfo, bSenInfo.Length);
        }

        /// <summary>
        /// 回调委托
        /// </summary>
        /// <param name="oDevInfo"></param>
        public delegate void SearchDevInfoCallbackDelegate(DevInfo oDevInfo);
        public delegate void SdkWaperResponeDelegate(SdkWaperRespone oSdkWaperRespone);
        /// <summary>
        /// Used only for BeginInvoke, which needs a delegate instance; handle carries the lparam
        /// from the native callback.
        /// </summary>
        public delegate void DevConfigRecCbDelegate(string content, int handle);
        public delegate void DoDevBroadcastDelegate(DevConfigApi.GS_RECVPARAM_INFO oGS_RECVPARAM_INFO, int lparam);
    }
}
