/*
 * Holds a static, lock-guarded list of NodeModeEx entries, keyed in practice by
 * oDeviceInfoModel.DeviceId. Add replaces an entry with the same device id. Remove(string),
 * GetNodeModeEx and DeviceIdExis all use the same null-safe DeviceId match, so entries whose
 * oDeviceInfoModel is null are never found by id and leave only through Remove(NodeModeEx) or
 * Clear. Add and Remove(string) iterate the new list from GetAllDeviceList, so they can change the
 * live list during the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;

namespace Client.DataPool
{
    /// <summary>
    /// 车辆数据
    /// </summary>
    public class MonitorVehicleDataPool
    {
        static object m_lock = new object();
        /// <summary>
        /// DVS列表
        /// </summary>
        static List<NodeModeEx> DvsModelList = new List<NodeModeEx>();

        /// <summary>
        /// Replaces any entry with the same DeviceId. Entries with a null oDeviceInfoModel are
        /// never replaced. The removals and the add run under one lock.
        /// </summary>
        public static void Add(NodeModeEx oNodeModeEx)
        {
            lock (m_lock)
            {
                // GetAllDeviceList takes the same lock again, which a C# lock allows on the owning
                // thread. If the new entry has no oDeviceInfoModel, nothing is replaced and the
                // entry is simply appended.
                foreach (var temp in GetAllDeviceList())
                {
                    if (temp.oDeviceInfoModel != null && oNodeModeEx.oDeviceInfoModel != null)
                    {
                        if (temp.oDeviceInfoModel.DeviceId == oNodeModeEx.oDeviceInfoModel.DeviceId)
                        {
                            DvsModelList.Remove(temp);
                        }
                    }
                }
                DvsModelList.Add(oNodeModeEx);
            }
        }
        public static void Remove(string DeviceId)
        {
            // This lookup is only an early exit taken outside the lock; the entries removed come
            // from a snapshot taken inside it, so every entry with this DeviceId goes, not just
            // the first.
            var DelNodeModeEx = GetNodeModeEx(DeviceId);
            if (DelNodeModeEx != null)
            {
                lock (m_lock)
                {
                    var RemoveNodeModeExList = GetAllDeviceList().Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId);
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

        public static void Remove(NodeModeEx oNodeModeEx)
        {
            lock (m_lock)
            {
                // Matches by the element type's Equals and removes one occurrence.
                if (DvsModelList.Contains(oNodeModeEx))
                {
                    DvsModelList.Remove(oNodeModeEx);
                }
            }
        }
        public static NodeModeEx GetNodeModeEx(string DeviceId)
        {
            NodeModeEx DelNodeModeEx = null;
            lock (m_lock)
            {
                // Returns the first match in list order, or null.
                var RemoveNodeModeExList = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId);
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
        public static List<NodeModeEx> GetAllDeviceList()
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

        /// <summary>
        /// 根据设备ID，查询是否存在
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public static bool DeviceIdExis(string DeviceId)
        {
            bool isExis = false;
            lock (m_lock)
            {
                // Uses the same predicate as GetNodeModeEx, so the result equals
                // GetNodeModeEx(DeviceId) != null.
                var temp=DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId);
                if (temp != null && temp.Count() > 0)
                {
                    isExis = true;
                }
            }
            return isExis;
        }
    }
}
