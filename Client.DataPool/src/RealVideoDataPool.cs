/*
 * Tracks the NodeModeEx shown in each video cell, keyed in practice by CellIndex, in a static list
 * with a static lock. The access methods are instance members, yet every instance reads and writes
 * the same list, and the static Clear empties it for all of them. Add keeps one entry per cell.
 * Lookups find an entry by cell, by player handle, by device and channel, or by device, channel
 * and stream type; each returns the first match in list order, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;

namespace Client.DataPool
{
    /// <summary>
    /// 视频通道操作节点数据池
    /// </summary>
    public class RealVideoDataPool
    {
        static object m_lock = new object();
        /// <summary>
        /// DVS列表
        /// </summary>
        private static List<NodeModeEx> DvsModelList = new List<NodeModeEx>();

        /// <summary>
        /// Keeps at most one entry per CellIndex, with the newest one winning. The removals and
        /// the add happen under one lock.
        /// </summary>
        public void Add(NodeModeEx oNodeModeEx)
        {
            lock (m_lock)
            {
                // Iterating the GetAllDeviceList copy, with the lock re-entered on the same
                // thread, lets entries be removed from the live list inside the loop.
                foreach (var temp in GetAllDeviceList())
                {
                    if (temp.CellIndex == oNodeModeEx.CellIndex)
                    {
                        DvsModelList.Remove(temp);
                    }
                }
                DvsModelList.Add(oNodeModeEx);
            }
        }
        public void Remove(int CellIndex)
        {
            // This is an early exit taken before the lock; the entries removed are then chosen
            // from a snapshot taken inside it, so every entry with this CellIndex goes.
            var DelNodeModeEx = GetNodeModeEx(CellIndex);
            if (DelNodeModeEx != null)
            {
                lock (m_lock)
                {
                    var RemoveNodeModeExList = GetAllDeviceList().Where(m => m.CellIndex == CellIndex);
                    if (RemoveNodeModeExList != null)
                    {

                        foreach (var tmpDelete in RemoveNodeModeExList)
                        {
                            DvsModelList.Remove(tmpDelete);
                        }
                    }
                }
            }
        }

        public void Remove(NodeModeEx oNodeModeEx)
        {
            lock (m_lock)
            {
                // Removes one occurrence that is equal under the element type's Equals.
                if (DvsModelList.Contains(oNodeModeEx))
                {
                    DvsModelList.Remove(oNodeModeEx);
                }
            }
        }
        public NodeModeEx GetNodeModeEx(int cellIndex)
        {
            NodeModeEx DelNodeModeEx = null;
            lock (m_lock)
            {
                var RemoveNodeModeExList = DvsModelList.Where(m => m.CellIndex == cellIndex);
                if (RemoveNodeModeExList != null && RemoveNodeModeExList.Count() > 0)
                {
                    DelNodeModeEx = RemoveNodeModeExList.First();
                }
            }
            return DelNodeModeEx;
        }

        /// <summary>
        /// 根据播放ID获取NodeModeEx
        /// </summary>
        /// <param name="PlayerId"></param>
        /// <returns></returns>
        public NodeModeEx GetNodeModeExByPlayerId(IntPtr PlayerId)
        {
            NodeModeEx DelNodeModeEx = null;
            lock (m_lock)
            {
                // Compares the stored play handle by value; entries without an oDeviceInfoModel
                // never match.
                var RemoveNodeModeExList = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.VideoPlayHandle == PlayerId);
                if (RemoveNodeModeExList != null && RemoveNodeModeExList.Count() > 0)
                {
                    DelNodeModeEx = RemoveNodeModeExList.First();
                }
            }
            return DelNodeModeEx;
        }
        /// <summary>
        /// 清空
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                DvsModelList.Clear();
            }
        }
        /// <summary>
        /// 获取所有Dvs信息
        /// </summary>
        /// <returns></returns>
        public List<NodeModeEx> GetAllDeviceList()
        {
            List<NodeModeEx> DvsModelListCopy = new List<NodeModeEx>();
            lock (m_lock)
            {
                foreach (NodeModeEx temp in DvsModelList)
                {
                    DvsModelListCopy.Add(temp);
                }
            }
            return DvsModelListCopy;
        }

        public NodeModeEx GetNodeModeEx(string DevId, string ChannelNum)
        {
            NodeModeEx DelNodeModeEx = null;
            lock (m_lock)
            {
                // Stream type is not compared. When one device channel sits in several cells with
                // different streams, the surviving entry that was added earliest is returned.
                var RemoveNodeModeExList = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DevId && m.oDeviceInfoModel.ChannelNum == ChannelNum);
                if (RemoveNodeModeExList != null && RemoveNodeModeExList.Count() > 0)
                {
                    DelNodeModeEx = RemoveNodeModeExList.First();
                }
            }
            return DelNodeModeEx;
        }

        public NodeModeEx GetNodeModeEx(string DevId, string ChannelNum, StreamType bStreamType)
        {
            NodeModeEx DelNodeModeEx = null;
            lock (m_lock)
            {
                // Adds nStreamType to the match, for example to pick the entry of one stream type
                // when the same device channel is open in two cells.
                var RemoveNodeModeExList = DvsModelList.Where(m => m.oDeviceInfoModel != null 
                && m.oDeviceInfoModel.DeviceId == DevId 
                && m.oDeviceInfoModel.ChannelNum == ChannelNum
                && m.oDeviceInfoModel.nStreamType == bStreamType);
                if (RemoveNodeModeExList != null && RemoveNodeModeExList.Count() > 0)
                {
                    DelNodeModeEx = RemoveNodeModeExList.First();
                }
            }
            return DelNodeModeEx;
        }
    }
}
