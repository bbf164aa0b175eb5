/*
 * Keeps a lock-guarded static list of audio channels to watch and runs a background loop that asks
 * the server again for audio on stalled or missing channels. Add, Remove and the lookups all
 * serialize on m_lock, while the loop works on the copy that GetDeviceInfoModelList returns, so
 * the lock is never held while messages are sent. StartReListenIn must be called to store the host
 * and start the loop. StopReListenIn only clears the flag, so the loop ends after its current pass
 * and sleep. The loop acts only on entries whose sessionId is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Client.Comm.Model;

namespace Client.Devices.MCS8
{
    public class AudioConsumerDataPool
    {
        /// <summary>
        /// Host the loop sends requests through; each StartReListenIn call replaces it, even while
        /// the loop is already running.
        /// </summary>
        private static SDKClientHost _thisSDKClientHost = null;
        private static List<DeviceInfoModel> AudioModelList = new List<DeviceInfoModel>();
        static object m_lock = new object();

        public static void Add(DeviceInfoModel oDeviceInfoModel)
        {
            lock (m_lock)
            {
                // An entry with the same DeviceId and ChannelNum blocks the add whatever its
                // sessionId is, so the first registration for a channel wins.
                var oFind = from m in AudioModelList where m.DeviceId == oDeviceInfoModel.DeviceId && m.ChannelNum == oDeviceInfoModel.ChannelNum select m;
                if (oFind.Count() == 0)
                    AudioModelList.Add(oDeviceInfoModel);
            }
        }

        public static void Remove(string devId, string channelId)
        {
            lock (m_lock)
            {
                var x = from m in AudioModelList where m.DeviceId == devId && m.ChannelNum == channelId select m;
                if (x != null)
                {
                    // The query is deferred, so the matches are copied into oList first; removing
                    // from AudioModelList while enumerating the query itself would throw because
                    // the list changed.
                    List<DeviceInfoModel> oList = new List<DeviceInfoModel>();
                    oList.AddRange(x);
                    foreach (var oModel in oList)
                    {
                        AudioModelList.Remove(oModel);
                    }
                }
            }
        }

        public static DeviceInfoModel GetModelbyId(string devId, string channelId)
        {
            DeviceInfoModel oAudioModel = null;
            lock (m_lock)
            {
                // Only entries without a sessionId match here; session-bound entries are found
                // through the sessionId overload.
                var oFind = from m in AudioModelList where m.DeviceId == devId && m.ChannelNum == channelId && (m.sessionId==null || m.sessionId=="") select m;
                if (oFind != null && oFind.Count() > 0)
                {
                    oAudioModel = oFind.First<DeviceInfoModel>();
                }
            }
            return oAudioModel;
        }

        public static DeviceInfoModel GetModelbyId(string sessionId)
        {
            DeviceInfoModel oAudioModel = null;
            lock (m_lock)
            {
                // Passing null matches the first entry whose sessionId is null.
                var oFind = from m in AudioModelList where m.sessionId == sessionId select m;
                if (oFind != null && oFind.Count() > 0)
                {
                    oAudioModel = oFind.First<DeviceInfoModel>();
                }
            }
            return oAudioModel;
        }

        public static List<DeviceInfoModel> GetDeviceInfoModelList()
        {
            // Returns a copy so callers such as DoReListenIn can iterate without holding m_lock
            // while Add or Remove run.
            List<DeviceInfoModel> oDeviceInfoModelList = new List<DeviceInfoModel>();
            lock (m_lock)
            {
                oDeviceInfoModelList.AddRange(AudioModelList);
            }
            return oDeviceInfoModelList;
        }

        public static void Clear()
        {
            lock (m_lock)
            {
                AudioModelList.Clear();
            }
        }

        /// <summary>
        /// Set by StartReListenIn and cleared by StopReListenIn; the loop checks it once per pass.
        /// </summary>
        static bool isReListenIn = false;
        public static void StartReListenIn(SDKClientHost thisSDKClientHost)
        {
            _thisSDKClientHost = thisSDKClientHost;
            // A second call while the flag is set only swaps the host and does not start another
            // loop.
            if (isReListenIn == false)
            {
                isReListenIn = true;
                Task reListenTask = new Task(DoReListenIn);
                reListenTask.Start();
            }
        }
        private static void DoReListenIn()
        {
            while (isReListenIn)
            {
                try
                {
                    List<DeviceInfoModel> oList = GetDeviceInfoModelList();
                   
                    foreach (var oModel in oList)
                    {
                        RequestMedia oRequestVideoData = new RequestMedia();
                        oRequestVideoData.devId = oModel.DeviceId;
                        oRequestVideoData.kind = "audio";
                        oRequestVideoData.streamType = (int)oModel.nStreamType;
                        oRequestVideoData.channelId = oModel.ChannelNum;
                        oRequestVideoData.sessionId = oModel.sessionId;
                        oRequestVideoData.serverId = oModel.ServerCode;

                        // Until a host is set nothing is sent, but the loop keeps polling.
                        if (_thisSDKClientHost != null)
                        {
                            Client.Devices.MCS8.LocalMedia.PcmPlayer oPlayer = null;
                            // Entries that carry a sessionId build a request that is never sent;
                            // only channel-level listens are restarted.
                            if (oModel.sessionId == null || oModel.sessionId == "")
                            {
                                oPlayer = Client.Devices.MCS8.LocalMedia.PcmPlayerList.GetModelbyId(oRequestVideoData.devId, oRequestVideoData.channelId);
                                // With no local player for this device and channel, the monitor
                                // request is sent on every pass until one appears.
                                if (oPlayer == null)
                                {
                                    _thisSDKClientHost.SendMsg2Server(Client.Comm.LocalConfig.RunConfig.AdminGroupName, "mediaMonitor", oRequestVideoData, Client.Comm.Utils.GetUserData());
                                }
                                else
                                {
                                    // A player whose LatInserTime is more than 5 seconds old is
                                    // treated as stalled: 7 seconds passes the check, 3 seconds
                                    // does not.
                                    if ((DateTime.Now - oPlayer.LatInserTime).TotalSeconds > 5)
                                    {
                                        bool isReStart = false;
                                        if (oPlayer.isPause == false)
                                        {
                                            isReStart = true;
                                        }
                                        else
                                        {
                                            // A paused player is restarted only when
                                            // PlayerDataPool reports no recording for this device
                                            // and channel.
                                            isReStart = !StreamPalyer.PlayerDataPool.ExistRecording(oModel.DeviceId, oModel.ChannelNum);
                                        }

                                        if (isReStart)
                                        {
                                            _thisSDKClientHost.SendMsg2Server(Client.Comm.LocalConfig.RunConfig.AdminGroupName, "mediaMonitor", oRequestVideoData, Client.Comm.Utils.GetUserData());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on to its next pass instead of ending.
                    Client.Comm.LogManager.WriteErrorLog(ex.Message);
                }
                // Waits 6 seconds between passes, so a stop request takes effect within about one
                // pass.
                System.Threading.Thread.Sleep(6000);
            }
        }
        public static void StopReListenIn()
        {
            isReListenIn = false;
        }
    }
}
