/*
 * Keeps a process-wide registry of PcmPlayer instances keyed by receive-stream id, guarded by a
 * single lock. Lookups filter by device and channel, by session, by device or by room. Each
 * returns either one match or a new list built under the lock, so callers can iterate without
 * holding it. The removal paths stop each player they take out, except Clear, which only empties
 * the dictionary. DoCloseThread is a polling loop that retires players whose audio has stopped
 * arriving.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.Model;
using Client.Devices.MCS8.SDK;
using OpenH264Lib;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Client.Devices.MCS8.LocalMedia
{
    public class PcmPlayerList
    {
        /// <summary>
        /// Keyed by RevStreemId. Add also writes the key into the player, so code that holds a
        /// player can find its entry.
        /// </summary>
        private static Dictionary<uint, PcmPlayer> SendCtrlModelList = new Dictionary<uint, PcmPlayer>();
        /// <summary>
        /// Every method takes this lock around its access to SendCtrlModelList.
        /// </summary>
        private static object m_lock = new object();


        private static Thread CloseThread = null;//关闭线程
        private static bool isStart = false;
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the id is already registered, so an old
        /// player must be removed before its id is reused.
        /// </summary>
        public static void Add(uint RevStreemId, PcmPlayer oPcmPlayer)
        {
            lock (m_lock)
            {
                oPcmPlayer.RevStreemId = RevStreemId;
                SendCtrlModelList.Add(RevStreemId, oPcmPlayer);
            }
        }


        /// <summary>
        /// An unknown id is ignored. A known player is removed and then stopped, and the stop
        /// itself finishes on a background task.
        /// </summary>
        public static void Remove(uint RevStreemId)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(RevStreemId))
                {
                    var temmodel = SendCtrlModelList[RevStreemId];
                    SendCtrlModelList.Remove(RevStreemId);
                    temmodel.Stop();
                }
            }
        }



        /// <summary>
        /// Matching keys are collected first because the dictionary cannot be changed while its
        /// keys are being enumerated.
        /// </summary>
        public static void Remove(string devId, string channelId)
        {
            lock (m_lock)
            {
                List<uint> keys = new List<uint>();
                foreach (uint key in SendCtrlModelList.Keys)
                {
                    if (SendCtrlModelList[key].devId == devId && SendCtrlModelList[key].channelId == channelId)
                    {
                        keys.Add(key);
                    }
                }
                foreach (uint key in keys)
                {
                    SendCtrlModelList[key].Stop();
                    SendCtrlModelList.Remove(key);
                }
            }
        }



        /// <summary>
        /// Returns null when the id is not registered.
        /// </summary>
        public static PcmPlayer GetModelbyId(uint RevStreemId)
        {
            PcmPlayer userInfo = null;
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(RevStreemId))
                {
                    userInfo = SendCtrlModelList[RevStreemId];
                }
            }
            return userInfo;
        }


        /// <summary>
        /// Only players with no session id qualify. With several matches, the first in dictionary
        /// enumeration order is returned; with none, null.
        /// </summary>
        public static PcmPlayer GetModelbyId(string devId, string channelId)
        {
            PcmPlayer userInfo = null;
            lock (m_lock)
            {
                var v = SendCtrlModelList.Values.Where(m => m.devId == devId && m.channelId == channelId && ((m.sessionId == null || m.sessionId == "")));
                if (v != null && v.Count() > 0)
                {
                    userInfo = v.First();
                }
            }
            return userInfo;
        }
        /// <summary>
        /// Uses the same filter as GetModelbyId(devId, channelId) but returns every match. It
        /// returns an empty list, not null, when nothing matches.
        /// </summary>
        public static List<PcmPlayer> GetListbyId(string devId, string channelId)
        {
            List<PcmPlayer> userInfo = new List<PcmPlayer>();
            lock (m_lock)
            {
                var v = SendCtrlModelList.Values.Where(m => m.devId == devId && m.channelId == channelId && ((m.sessionId == null || m.sessionId == "")));
                if (v != null && v.Count() > 0)
                {
                    userInfo.AddRange(v);
                }
            }
            return userInfo;
        }

        /// <summary>
        /// Unlike the channel lookups, this includes players that have a session id.
        /// </summary>
        public static List<PcmPlayer> GetListbyDevId(string devId)
        {
            List<PcmPlayer> userInfo = new List<PcmPlayer>();
            lock (m_lock)
            {
                var v = SendCtrlModelList.Values.Where(m => m.devId == devId);
                if (v != null && v.Count() > 0)
                {
                    userInfo.AddRange(v);
                }
            }
            return userInfo;
        }


        /// <summary>
        /// Only sets the isPause field on session-less matches. It does not call PcmPlayer.Pause,
        /// so playback is not stopped here.
        /// </summary>
        public static void SetPcmPlayerPause(string devId, string channelId, bool isPause)
        {
            lock (m_lock)
            {
                foreach (var temmodel in SendCtrlModelList.Values)
                {
                    if (temmodel.devId == devId && temmodel.channelId == channelId)
                    {
                        if ((temmodel.sessionId == null || temmodel.sessionId == ""))
                            temmodel.isPause = isPause;
                    }
                }
            }
        }

        /// <summary>
        /// Matches by exact value, so a null argument finds only players whose sessionId is null,
        /// and "" only those set to "".
        /// </summary>
        public static PcmPlayer GetModelbySessionId(string sessionId)
        {
            PcmPlayer userInfo = null;
            lock (m_lock)
            {
                var v = SendCtrlModelList.Values.Where(m => m.sessionId == sessionId);
                if (v != null && v.Count() > 0)
                {
                    userInfo = v.First();
                }
            }
            return userInfo;
        }

        /// <summary>
        /// Matches are copied under the lock and removed afterwards through Remove, which takes the
        /// lock again for each id and stops each player.
        /// </summary>
        public static void ClearByRoomId(string roomId)
        {
            List<PcmPlayer> ModelList = new List<PcmPlayer>();
            lock (m_lock)
            {
                var v = SendCtrlModelList.Values.Where(m => m.RoomId == roomId);
                if (v != null && v.Count() > 0)
                {
                    ModelList.AddRange(v);
                }
            }
            foreach (PcmPlayer oPcmPlayer in ModelList)
            {
                Remove(oPcmPlayer.RevStreemId);
            }
        }

        /// <summary>
        /// Empties the registry without calling Stop, so the players' devices and timers keep
        /// running unless something else stops them.
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                SendCtrlModelList.Clear();
            }
        }
        /// <summary>
        /// Returns a copy, so callers such as DoCloseThread can stop and remove players while
        /// iterating it.
        /// </summary>
        public static List<PcmPlayer> GetAllModel()
        {
            List<PcmPlayer> ModelList = new List<PcmPlayer>();
            lock (m_lock)
            {
                foreach (var temmodel in SendCtrlModelList.Values)
                {
                    ModelList.Add(temmodel);
                }
            }
            return ModelList;
        }

        /// <summary>
        /// Only sets isStart; no thread is created here.
        /// </summary>
        public static void Start()
        {
            if (isStart == false)
            {
                isStart = true;
            }
        }

        /// <summary>
        /// Loops forever, so it needs its own thread. Each pass works on a snapshot from
        /// GetAllModel, swallows any exception and then sleeps 5 seconds.
        /// </summary>
        public static void DoCloseThread()
        {
            while (true)
            {
                try
                {
                    List<PcmPlayer> AllModel = PcmPlayerList.GetAllModel();
                    if (AllModel != null)
                    {
                        foreach (var oPcmPlayer in AllModel)
                        {
                            // A player is retired once more than 30 seconds pass without
                            // InsertData accepting a chunk. With the 5-second poll, it may stay up
                            // to about 35 seconds.
                            if ((DateTime.Now - oPcmPlayer.LatInserTime).TotalSeconds > 30)
                            {
                                // An idle player in a room is kept while MediaGroupDatapool still
                                // returns a group for that room. Admin-group players, and players
                                // whose group is gone, are closed.
                                if (oPcmPlayer.RoomId == LocalConfig.RunConfig.AdminGroupName || MediaGroupDatapool.GetMediaGroupEx(oPcmPlayer.RoomId) == null)
                                {
                                    // Stop runs here, and Remove stops the player again as it
                                    // takes it out of the registry.
                                    oPcmPlayer.Stop();
                                    PcmPlayerList.Remove(oPcmPlayer.RevStreemId);
                                    
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    
                }
                Thread.Sleep(1000 * 5);
            }
        }
    }
}
