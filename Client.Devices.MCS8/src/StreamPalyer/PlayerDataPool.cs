/*
 * Keeps one process-wide table of Player objects, keyed by RevStreamId, and answers the stream
 * callbacks' and the UI's lookups by play id, media handle, session, device/channel, room or
 * recording handle. Every read and write of the table takes m_lock, but the Player objects it
 * returns are then used outside the lock. Lookups by play id or recording handle also search each
 * main player's OtherWinPlayerList, so a sub-window player can be found without having its own key
 * in the table. Single lookups return null on no match; list lookups return either null or an
 * empty list, depending on the method.
 */
using Client.Comm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.Devices.MCS8.StreamPalyer
{
    public class PlayerDataPool
    {
        /// <summary>
        /// Static, so all players of the process share one map. A Player whose RevStreamId changes
        /// after Add still sits under its old key.
        /// </summary>
        static Dictionary<IntPtr, Player> PlayerList = new Dictionary<IntPtr, Player>(); //key是RevStreamId
        /// <summary>
        /// Guards PlayerList in every method here; Dictionary is not safe for concurrent reads and
        /// writes.
        /// </summary>
        static object m_lock = new object();


        /// <summary>
        /// 增加视频数据，通过RevStreamId判断
        /// </summary>
        /// <param name="oPlayer"></param>
        public static void Add(Player oPlayer)
        {
            lock (m_lock)
            {
                // A player without an id gets a new one from Utils.GetUserData(), so Add can set
                // oPlayer.RevStreamId as a side effect.
                if (oPlayer.RevStreamId == IntPtr.Zero)
                {
                    oPlayer.RevStreamId = new IntPtr(Utils.GetUserData());
                }
                // A second player with an id already in the map is dropped without notice; the
                // first one added stays.
                if (!PlayerList.ContainsKey(oPlayer.RevStreamId))
                {
                    PlayerList.Add(oPlayer.RevStreamId, oPlayer);
                }
            }
        }

        /// <summary>
        /// Removing an unknown id does nothing; the Player itself is not stopped here.
        /// </summary>
        public static void Remove(IntPtr RevStreamId)
        {
            lock (m_lock)
            {
                if (PlayerList.ContainsKey(RevStreamId))
                {
                    PlayerList.Remove(RevStreamId);
                }
            }
        }

        /// <summary>
        /// 按照RevStreamId获取播放对象
        /// </summary>
        /// <param name="RevStreamId"></param>
        /// <returns></returns>
        public static Player PlayerByRevStreamId(IntPtr RevStreamId)
        {
            // Returns null when no player is stored under this id.
            Player oPlayer = null;
            lock (m_lock)
            {
                if (PlayerList.ContainsKey(RevStreamId))
                {
                    oPlayer = PlayerList[RevStreamId];
                }
            }
            return oPlayer;
        }

        /// <summary>
        /// Scans every stored player; Dictionary has no fixed order, so with several matches the
        /// one returned is not fixed.
        /// </summary>
        public static Player PlayerByUserData(int UserData)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.UserData == UserData select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                }
            }
            return oPlayer;
        }

        /// <summary>
        /// 按照播放通道ID号查询播放对象
        /// </summary>
        /// <param name="PlayId"></param>
        /// <returns></returns>
        public static Player PlayerByPlayId(IntPtr PlayId)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                // Main-window players are checked first; sub-window lists are searched only when
                // none of them matches.
                IEnumerable<Player> q = from m in PlayerList.Values where m.PlayId == PlayId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                }

                if (oPlayer == null)
                {
                    // The loop has no break, so if several main players hold a matching
                    // sub-window, the match from the last one visited is kept.
                    foreach (Player oItem in PlayerList.Values)
                    {
                        if (oItem.OtherWinPlayerList != null)
                        {
                            IEnumerable<Player> otherWinfind = from m in oItem.OtherWinPlayerList where m.PlayId == PlayId select m;
                            if (otherWinfind != null && otherWinfind.Count() > 0)
                            {
                                oPlayer = otherWinfind.First();
                            }
                        }
                    }
                }
            }
            return oPlayer;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing matches, so callers must check for null.
        /// </summary>
        public static List<Player> PlayerStreamTypeList(Player.StreamType bStreamType)
        {
            List<Player> oList = null;
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.bStreamType == bStreamType select m;
                if (q != null && q.Count() > 0)
                {
                    oList = q.ToList();
                }
            }
            return oList;
        }
        /// <summary>
        /// 获取播放对象
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <param name="bStreamType"></param>
        /// <param name="SubStreamType"></param>
        /// <returns></returns>
        public static Player GetPlayer(Player.StreamType bStreamType, string devId, string channelId, VideoEnum.StreamType SubStreamType)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                //s/l/g时，deivId和CHannelId是固定的，b时，channelId是动态的
                IEnumerable<Player> q = from m in PlayerList.Values where m.bStreamType == bStreamType && m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == devId && m.oDeviceInfoModel.ChannelNum == channelId && (m.oDeviceInfoModel.sessionId == null || m.oDeviceInfoModel.sessionId == "") select m;
                // Fallback only when the strict search finds nothing and channelId is exactly 20
                // characters, e.g. a 20-character channel id with no exact stream type, device and
                // empty-session match.
                if (q == null || (q.Count() == 0 && !string.IsNullOrEmpty(channelId) && channelId.Length == 20))
                {
                    // The fallback matches on channel number alone, ignoring stream type, device
                    // id and session, so it can return a player of another stream type.
                    q = from m in PlayerList.Values where m.oDeviceInfoModel != null && m.oDeviceInfoModel.ChannelNum == channelId select m;
                }
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                }
            }
            return oPlayer;
        }


        /// <summary>
        /// Unlike the device/channel overload, this one matches only players whose sessionId equals
        /// the argument; a null argument matches players with a null sessionId.
        /// </summary>
        public static Player GetPlayer(string sessionId)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.oDeviceInfoModel != null && m.oDeviceInfoModel.sessionId == sessionId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                }
            }
            return oPlayer;
        }

        /// <summary>
        /// 获取播放对象列表
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <param name="bStreamType"></param>
        /// <returns></returns>
        public static List<Player> GetPlayerList(string devId, string channelId, Player.StreamType bStreamType)
        {
            // Always returns a list, empty when nothing matches; sessionId is not checked here,
            // unlike in GetPlayer.
            List<Player> oPlayerList = new List<Player>();
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.bStreamType == bStreamType && m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == devId && m.oDeviceInfoModel.ChannelNum == channelId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayerList.AddRange(q);
                }
            }
            return oPlayerList;
        }

        /// <summary>
        /// 解码句柄重新获得
        /// </summary>
        /// <param name="srcMediaHandle"></param>
        /// <param name="destMediaHandle"></param>
        public static void UpdateMediaHandle(IntPtr srcMediaHandle, IntPtr destMediaHandle)
        {
            lock (m_lock)
            {
                // Every main player on the old handle is moved to the new one; players inside
                // OtherWinPlayerList are not touched.
                foreach (Player oPlayer in PlayerList.Values)
                {
                    if (oPlayer.MediaHandle == srcMediaHandle)
                    {
                        oPlayer.MediaHandle = destMediaHandle;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no main player uses this handle; sub-window players are not searched.
        /// </summary>
        public static List<Player> PlayerListByMediaHandle(IntPtr MediaHandle)
        {
            List<Player> oList = null;
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.MediaHandle == MediaHandle select m;
                if (q != null && q.Count() > 0)
                {
                    oList = q.ToList();
                }
            }
            return oList;
        }

        /// <summary>
        /// 按照副窗口找主窗口动态地址
        /// </summary>
        public static Player GetMainPlayerByOtherWinListPlayId(IntPtr PlayId)
        {
            Player oPlayerMain = null;
            lock (m_lock)
            {
                foreach (Player m in PlayerList.Values)
                {
                    // A null OtherWinPlayerList is treated as empty; the first main player whose
                    // sub-window list holds the play id is returned, not the sub-window player
                    // itself.
                    IEnumerable<Player> q = from n in (m.OtherWinPlayerList ?? Enumerable.Empty<Player>()) where n.PlayId == PlayId select n;
                    if (q != null && q.Count() > 0)
                    {
                        oPlayerMain = m;
                        break;
                    }
                }
            }
            return oPlayerMain;
        }

        /// <summary>
        /// 按照回调函数的播放通道ID查询播放对象
        /// </summary>
        /// <param name="PlayId"></param>
        /// <returns></returns>
        public static Player GetByPlayId(IntPtr PlayId)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                // Main players take precedence; within sub-windows the first match found is
                // returned at once, unlike PlayerByPlayId, which keeps the last.
                IEnumerable<Player> q = from m in PlayerList.Values where m.PlayId == PlayId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                    return oPlayer;
                }

                //还要查副窗口
                foreach (Player n in PlayerList.Values)
                {
                    IEnumerable<Player> otherList = from m in (n.OtherWinPlayerList ?? Enumerable.Empty<Player>()) where m.PlayId == PlayId select m;
                    if (otherList != null && otherList.Count() > 0)
                    {
                        oPlayer = otherList.First();
                        return oPlayer;
                    }
                }
            }
            return oPlayer;
        }

        /// <summary>
        /// 按照回调函数的本地录像通道ID查询播放对象
        /// </summary>
        /// <param name="LocalRorcdId"></param>
        /// <returns></returns>
        public static Player GetByLocalRorcdId(IntPtr LocalRorcdId)
        {
            Player oPlayer = null;
            lock (m_lock)
            {
                // Compares the Player's own LocalRecordHadle, then falls back to the sub-window
                // players in the same way as GetByPlayId.
                IEnumerable<Player> q = from m in PlayerList.Values where m.LocalRecordHadle == LocalRorcdId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayer = q.First();
                    return oPlayer;
                }
                //还要查副窗口
                foreach (Player n in PlayerList.Values)
                {
                    IEnumerable<Player> otherList = from m in (n.OtherWinPlayerList ?? Enumerable.Empty<Player>()) where m.LocalRecordHadle == LocalRorcdId select m;
                    if (otherList != null && otherList.Count() > 0)
                    {
                        oPlayer = otherList.First();
                        return oPlayer;
                    }
                }

            }
            return oPlayer;
        }

        /// <summary>
        /// 按照通道获取
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public static List<Player> GetPlayerByChannelId(string devId, string channelId)
        {
            // Same device/channel match as GetPlayerList but across every stream type; returns an
            // empty list on no match.
            List<Player> oList = new List<Player>();
            lock (m_lock)
            {
                IEnumerable<Player> q = from m in PlayerList.Values where m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == devId && m.oDeviceInfoModel.ChannelNum == channelId select m;
                if (q != null && q.Count() > 0)
                {
                    oList.AddRange(q);
                }
            }
            return oList;
        }

        /// <summary>
        /// 按照通道判断是否正在录像
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public static bool ExistRecording(string devId, string channelId)
        {
            bool exist = false;
            lock (m_lock)
            {
                // A player counts as recording when its own RecordMp4 has an open handle, or when
                // any of its sub-window players' RecordMp4 has one; && binds tighter than ||, so
                // the device and channel test applies to both cases.
                var count = PlayerList.Values.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == devId && m.oDeviceInfoModel.ChannelNum == channelId
                    && (m.bRecordMp4 != null && m.bRecordMp4.LocalRecordHadle != IntPtr.Zero || (m.OtherWinPlayerList != null && m.OtherWinPlayerList.Count(o => o.bRecordMp4 != null && o.bRecordMp4.LocalRecordHadle != IntPtr.Zero) > 0))).Count();
                if (count > 0)
                {
                    exist = true;
                }
            }
            return exist;
        }

        /// <summary>
        /// 按照RoomId，关闭窗口
        /// 必须先结束播放，然后结束Audio、P2P
        /// </summary>
        /// <param name="roomId"></param>
        public static void ClearByRoomId(string roomId)
        {
            List<Player> oPlayerList = new List<Player>();
            lock (m_lock)
            {
                // Matches are copied to a separate list first so the map can be changed while
                // iterating over them.
                IEnumerable<Player> q = from m in PlayerList.Values where m.GroupName == roomId select m;
                if (q != null && q.Count() > 0)
                {
                    oPlayerList.AddRange(q);
                }
                //找到结果后循环，删除视频数据和关掉窗口
                foreach (Player qItem in oPlayerList)
                {
                    // Each player is stopped before its entry is removed, and all of this runs
                    // while holding m_lock, so other lookups wait until the whole room is cleared.
                    qItem.StopTotalRate();
                    qItem.StopVideo();//停止播放？
                    if (PlayerList.ContainsKey(qItem.RevStreamId))
                    {
                        PlayerList.Remove(qItem.RevStreamId);
                    }
                }
            }

        }

        /// <summary>
        /// 退出时，情况
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                // Only empties the map; unlike ClearByRoomId it does not stop any player.
                PlayerList.Clear();
            }
        }
    }
}
