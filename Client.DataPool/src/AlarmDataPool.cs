/*
 * Keeps one process-wide, in-memory list of device alarms behind a single static lock object, so
 * every method works on the same data whichever thread calls it. Writers append, remove by guid or
 * by instance, or remove all alarms of one device and alarm type. Readers get the first match by
 * guid, a filtered list, a snapshot of all entries, or the count. The list queries fill new lists
 * inside the lock, so callers can enumerate the results without holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;

namespace Client.DataPool
{
    /// <summary>
    /// 告警池
    /// </summary>
    public class AlarmDataPool
    {
        /// <summary>
        /// Guards every read and write of DevAlarmModelList, since List&lt;T&gt; is not safe for
        /// concurrent use.
        /// </summary>
        static object m_lock = new object();
        /// <summary>
        /// 告警列表
        /// </summary>
        static List<DevAlarmModel> DevAlarmModelList = new List<DevAlarmModel>();

        /// <summary>
        /// Appends without checking for an existing alarm with the same guid, so several entries
        /// may share a guid; GetDevAlarmModel then returns the earliest of them.
        /// </summary>
        public static void Add(DevAlarmModel oDevAlarmModel)
        {
            lock (m_lock)
            {
                DevAlarmModelList.Add(oDevAlarmModel);
            }
        }
        public static void AddRange(List<DevAlarmModel> DevAlarmModelList)
        {
            lock (m_lock)
            {
                // The parameter hides the static field, so the class name is needed to reach the
                // pool; a null argument makes List.AddRange throw.
                AlarmDataPool.DevAlarmModelList.AddRange(DevAlarmModelList);
            }
        }
        public static void Remove(string guid)
        {
            lock (m_lock)
            {
                // The Where query is lazy and reads the pool itself, so the matches are copied
                // into tempList before any removal; removing while enumerating the query would
                // throw InvalidOperationException.
                var RemoveDevAlarmModelList = DevAlarmModelList.Where(m => m.guid == guid);
                if (RemoveDevAlarmModelList != null && RemoveDevAlarmModelList.Count() > 0)
                {
                    List<DevAlarmModel> tempList = new List<DevAlarmModel>();
                    tempList.AddRange(RemoveDevAlarmModelList);
                    foreach (var temp in tempList)
                    {
                        DevAlarmModelList.Remove(temp);
                    }
                }
            }
        }

        public static void Remove(DevAlarmModel oDevAlarmModel)
        {
            lock (m_lock)
            {
                // Contains and Remove both use the element type's Equals, and only the first equal
                // entry is removed.
                if (DevAlarmModelList.Contains(oDevAlarmModel))
                {
                    DevAlarmModelList.Remove(oDevAlarmModel);
                }
            }
        }
        public static DevAlarmModel GetDevAlarmModel(string guid)
        {
            DevAlarmModel oDevAlarmModel = null;
            lock (m_lock)
            {
                // Returns null when nothing matches; the query is enumerated once by Count and
                // again by First, both inside the lock.
                var GetDevAlarmModelList = DevAlarmModelList.Where(m => m.guid == guid);
                if (GetDevAlarmModelList != null && GetDevAlarmModelList.Count() > 0)
                {
                    oDevAlarmModel = GetDevAlarmModelList.First();
                }
            }
            return oDevAlarmModel;
        }
        /// <summary>
        /// 清空
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                DevAlarmModelList.Clear();
            }
        }
        /// <summary>
        /// 获取所有告警信息
        /// </summary>
        /// <returns></returns>
        public static List<DevAlarmModel> GetAllDeviceList()
        {
            List<DevAlarmModel> oDeviceInfoModelList = new List<DevAlarmModel>();
            lock (m_lock)
            {
                foreach (DevAlarmModel temp in DevAlarmModelList)
                {
                    oDeviceInfoModelList.Add(temp);
                }
            }
            return oDeviceInfoModelList;
        }
        /// <summary>
        /// 根据设备以及告警类型获取告警信息
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="AlarmType"></param>
        /// <returns></returns>
        public static List<DevAlarmModel> GetAlarmListByAlarmType(string devId, int AlarmType)
        {
            List<DevAlarmModel> oDeviceInfoModelList = new List<DevAlarmModel>();
            lock (m_lock)
            {
                // Both fields must match. For example, alarms (dev A, type 1), (A, 2), (A, 1) with
                // devId A and AlarmType 1 give a list of two; no match gives an empty list, not
                // null.
                var DevAlarmModel = DevAlarmModelList.Where(m => m.DeviceId == devId && m.AlarmType == AlarmType);
                if (DevAlarmModel != null && DevAlarmModel.Count() > 0)
                {
                    oDeviceInfoModelList.AddRange(DevAlarmModel);
                }
            }
            return oDeviceInfoModelList;
        }

        /// <summary>
        /// 根据设备以及告警类型清除告警信息
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="AlarmType"></param>
        public static void DeleteAlarmByAlarmType(string devId, int AlarmType)
        {
            List<DevAlarmModel> oDeviceInfoModelList = new List<DevAlarmModel>();
            lock (m_lock)
            {
                var DevAlarmModel = DevAlarmModelList.Where(m => m.DeviceId == devId && m.AlarmType == AlarmType);
                if (DevAlarmModel != null && DevAlarmModel.Count() > 0)
                {
                    oDeviceInfoModelList.AddRange(DevAlarmModel);
                }

                // Removal runs over the copied list rather than the lazy query, for the same
                // reason as in Remove(string); with the example above only the (A, 2) alarm
                // remains.
                foreach (var temp in oDeviceInfoModelList)
                {
                    DevAlarmModelList.Remove(temp);
                }
            }
        }
        public static int AlarmCount
        {
            get
            {
                int alarmCount = 0;
                lock (m_lock)
                {
                    // The count is read under the lock but may be out of date as soon as the
                    // getter returns.
                    alarmCount = DevAlarmModelList.Count();
                }
                return alarmCount;
            }
        }
    }
}
