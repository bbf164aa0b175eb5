/*
 * Runs a polling loop that, while SDKClientHost.isReconnect is set, re-establishes the gateway
 * connection and each media group whose SDK connection state reads 3. The gateway is handled
 * first: it is released, then logged in again with the stored device model. Then the media group
 * pool is walked: sub-talk groups are torn down and reported through the event queue, and normal
 * groups are released and reconnected on the same handle. Start records the host used for login,
 * and Stop aborts the thread so that a later Start can create a new one.
 */
namespace Client.Devices.MCS8
{
    using Client.Comm;
    using Client.Comm.Model;
    using Client.Devices.MCS8;
    using Client.Devices.MCS8.Model;
    using Client.Devices.MCS8.SDK;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class ReconnectThread
    {
        private static DateTime lastGetDevOnlineList = DateTime.Now;
        /// <summary>
        /// Only one reconnect thread exists at a time: Start checks this field and Stop clears it.
        /// </summary>
        private static Thread _ReconnectServerThread = null;
        private static SDKClientHost thisSDKClientHost = null;

        public static void Start(SDKClientHost host)
        {
            // The host is replaced on every Start, even when the thread is already running, so the
            // running loop uses the latest host for later logins.
            thisSDKClientHost = host;
            if (_ReconnectServerThread == null)
            {
                _ReconnectServerThread = new Thread(new ThreadStart(ReconnectThread.DoReconnect));
                _ReconnectServerThread.Start();
            }
        }

        public static void Stop()
        {
            if (_ReconnectServerThread != null)
            {
                // On .NET Framework, Abort raises ThreadAbortException inside DoReconnect. Its
                // catch block cannot stop the thread from ending, because the runtime raises the
                // exception again.
                _ReconnectServerThread.Abort();
                _ReconnectServerThread = null;
            }
        }

        private static void DoReconnect()
        {
            while (true)
            {
                // Any exception ends the current pass silently, and the loop starts over with the
                // 10-second sleep.
                try
                {
                    // Sleeps 10 seconds before each check, so the first check comes 10 seconds
                    // after Start and passes repeat no faster than that.
                    Thread.Sleep(0x2710);
                    if (SDKClientHost.isReconnect)
                    {
                        if (libdevsdk.MCS8_LIBDEVSDK_API_GetConnectState(SDKClientHost.g_GateWayHandle) == 3)
                        {
                            // Waits 4 seconds after releasing the gateway handle before logging in
                            // again with SDKClientHost.oCureDvsModel.
                            libdevsdk.ReleaseInstance(libdevsdk.CloseType.GatewayClient, SDKClientHost.g_GateWayHandle);
                            Thread.Sleep(0xfa0);
                            thisSDKClientHost.Login(SDKClientHost.oCureDvsModel);
                        }
                        List<MediaGroupEx> list = MediaGroupDatapool.GetAllModel();
                        if (list != null)
                        {
                            foreach (MediaGroupEx group in list)
                            {
                                // Groups marked ActiveDisconnection are left alone even when their
                                // state reads 3.
                                if ((group.CureStatus != MediaGroupEx.Status.ActiveDisconnection) && (libdevsdk.MCS8_LIBDEVSDK_API_GetConnectState(group.MediaHandle) == 3))
                                {
                                    if (group.oTalkMediaGroup.bUserType == VideoEnum.UserType.SubTalk)
                                    {
                                        libdevsdk.MCS8_LIBDEVSDK_API_LeaveRoom(group.MediaHandle);
                                        libdevsdk.ReleaseInstance(libdevsdk.CloseType.MediaClient, group.MediaHandle);
                                        MediaGroupDatapool.Remove(group.MediaHandle);
                                        // A sub-talk group with a model ends here, after a
                                        // SubTalkDisconnect event with Fail is queued. Without a
                                        // model it falls through to the Normal check, with its
                                        // handle already released.
                                        if (group.oTalkMediaGroup.oSubTalkModel != null)
                                        {
                                            EventCallBackModelDataPool.Enqueue(new EventCallBackModel
                                            {
                                                bEventCallBackModelType = VideoEnum.EventCallBackModelType.SubTalkDisconnect,
                                                ErrorInfo = VideoEnum.ErrorInfo.Fail,
                                                ModelEx = group.oTalkMediaGroup.oSubTalkModel,
                                                GroupName = group.GroupName
                                            });
                                            continue;
                                        }
                                    }
                                    // Release, wait 2 s, reconnect reusing the old handle value,
                                    // then wait 4 s, so each reconnected group adds 6 seconds to
                                    // the pass.
                                    if (group.oTalkMediaGroup.TemGroupType == VideoEnum.TemGroupType.Normal)
                                    {
                                        libdevsdk.ReleaseInstance(libdevsdk.CloseType.MediaClient, group.MediaHandle);
                                        Thread.Sleep(0x7d0);
                                        SDKClientHost.ReConectMeidea(group, group.MediaHandle);
                                        Thread.Sleep(0xfa0);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public ReconnectThread()
        {
        }
    }
}
