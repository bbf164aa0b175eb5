/*
 * Tracks which device sits in which room, as RoomPeerModel records, in one lazily created shared
 * instance guarded by a per-instance lock. UpdateDevList replaces the whole set from a JSON
 * payload and stamps LastUpdateTime. Between updates, DelByDevId and AddDevId add and drop single
 * records. Records in the room named by LocalConfig.RunConfig.AdminGroupName never count toward
 * the online check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using Client.Comm;

namespace Client.DataPool
{
    /// <summary>
    /// 媒体服务器在线数据
    /// </summary>
    public class MediaSererDevOnlineDataPool
    {
        private List<RoomPeerModel> RoomPeerModelList = new List<RoomPeerModel>();

        private object m_lock = new object();
        static MediaSererDevOnlineDataPool mMediaSererDevOnlineDataPool = null;
        public DateTime LastUpdateTime = DateTime.Now;

        public static MediaSererDevOnlineDataPool Instance()
        {
            if (mMediaSererDevOnlineDataPool == null)
            {
                mMediaSererDevOnlineDataPool = new MediaSererDevOnlineDataPool();
            }
            return mMediaSererDevOnlineDataPool;
        }
        public void UpdateDevList(RequestModel oRequestModel)
        {
            if (oRequestModel.data != null)
            {
                string data = oRequestModel.data.ToString();
                // Payload strings of four characters or fewer, and payloads that deserialize to
                // null, leave both the pool and LastUpdateTime unchanged.
                if (data.Length > 4)
                {
                    List<RoomPeerModel> oRoomPeerModelList = JsonHelper.JsonToObject<List<RoomPeerModel>>(data);
                    if (oRoomPeerModelList != null)
                    {
                        // The clear and the refill share one lock, so a reader never sees the
                        // pool empty in between.
                        lock (m_lock)
                        {
                            RoomPeerModelList.Clear();
                            RoomPeerModelList.AddRange(oRoomPeerModelList);
                            LastUpdateTime = DateTime.Now;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据设备ID判断是否在线
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public bool ExitOnlineByDevId(string devId)
        {
            bool isExit = false;
            lock (m_lock)
            {
                // Only records outside the admin room count, so a device listed only in that room
                // reports false.
                if (RoomPeerModelList.Count(m => m.devId == devId&&m.roomId!= LocalConfig.RunConfig.AdminGroupName) > 0)
                {
                    isExit = true;
                }
            }
            return isExit;
        }

        /// <summary>
        /// 设备不在其他房间时，添加该设备在指定房间的记录
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="roomId"></param>
        public void DelByDevId(string devId,string roomId)
        {
            lock (m_lock)
            {
                // Only a record for the device in a different, non-admin room blocks the add. For
                // example, with (d1, r1) present, a call for (d1, r2) adds nothing, while a call
                // for (d1, r1) appends a second (d1, r1) record.
                if (RoomPeerModelList.Count(m => m.devId == devId && m.roomId != roomId &&m.roomId != LocalConfig.RunConfig.AdminGroupName) == 0)
                {
                    RoomPeerModel oRoomPeerModel = new RoomPeerModel();
                    oRoomPeerModel.roomId = roomId;
                    oRoomPeerModel.devId = devId;
                    RoomPeerModelList.Add(oRoomPeerModel);
                }
            }
        }

        /// <summary>
        /// 移除设备在指定房间的记录
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="roomId"></param>
        public void AddDevId(string devId, string roomId)
        {
            lock (m_lock)
            {
                List<RoomPeerModel> DelDevIdList = new List<RoomPeerModel>();
                // Removes every record for this pair; when roomId equals the admin room name the
                // filter matches nothing, so nothing is removed. The matches are copied first
                // because the lazy query reads the list being changed.
                var tempList = RoomPeerModelList.Where(m => m.devId == devId &&m.roomId==roomId && m.roomId != LocalConfig.RunConfig.AdminGroupName);
                if (tempList != null && tempList.Count() > 0)
                {
                    DelDevIdList.AddRange(tempList);
                }
                foreach (var temp in DelDevIdList)
                {
                    RoomPeerModelList.Remove(temp);
                }
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear() 
        {
            lock (m_lock)
            {
                // LastUpdateTime is not reset here.
                RoomPeerModelList.Clear();
            }
        }
    }
}
