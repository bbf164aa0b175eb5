/*
 * Holds a static, lock-guarded list of groups that acts as a map keyed by GroupId when it is
 * filled through Add. AddRange appends without that check, so GetGroup returns the first of
 * several same-id entries and Remove(int) drops all of them. Reads return either the first match
 * or a new copy of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;

namespace Client.DataPool
{
    /// <summary>
    /// 用户操作节点数据池
    /// </summary>
    public class GroupDataPool
    {
        static object m_lock = new object();
        /// <summary>
        /// 分组
        /// </summary>
        static List<GroupModel> GroupModellList = new List<GroupModel>();

        /// <summary>
        /// Replaces any group with the same GroupId. The scan runs over a snapshot, and the
        /// removals and the add happen under one lock.
        /// </summary>
        public static void Add(GroupModel oGroupModel)
        {
            lock (m_lock)
            {
                // Calling GetAllDeviceList here works because a C# lock can be re-entered by the
                // thread that holds it, and iterating its copy lets entries be removed from the
                // live list during the loop.
                foreach (var temp in GetAllDeviceList())
                {
                    if (temp.GroupId == oGroupModel.GroupId)
                    {
                        GroupModellList.Remove(temp);
                    }
                }
                GroupModellList.Add(oGroupModel);
            }
        }
        public static void AddRange(List<GroupModel> GroupModelList)
        {
            lock (m_lock)
            {
                GroupModellList.AddRange(GroupModelList);
            }
        }
        public static void Remove(int GroupId)
        {
            // GetGroup is only an early exit and runs before this method's lock is taken; the
            // entries actually removed come from a fresh snapshot read inside the lock.
            var DelGroupModel = GetGroup(GroupId);
            if (DelGroupModel != null)
            {
                lock (m_lock)
                {
                    var RemoveGroupModelList = GetAllDeviceList().Where(m => m.GroupId == GroupId);
                    if (RemoveGroupModelList != null)
                    {

                        // Enumerating a Where over the snapshot, not over GroupModellList, keeps
                        // the Remove calls from invalidating the loop.
                        foreach (var tmpDelete in RemoveGroupModelList)
                        {
                            GroupModellList.Remove(tmpDelete);
                        }
                    }
                }
            }
        }

        public static void Remove(GroupModel oGroupModel)
        {
            lock (m_lock)
            {
                if (GroupModellList.Contains(oGroupModel))
                {
                    GroupModellList.Remove(oGroupModel);
                }
            }
        }
        public static GroupModel GetGroup(int GroupId)
        {
            GroupModel oGroupModel = null;
            lock (m_lock)
            {
                // Returns null when no group has this id.
                var oGroup = GroupModellList.Where(m => m.GroupId == GroupId);
                if (oGroup != null && oGroup.Count() > 0)
                {
                    oGroupModel = oGroup.First();
                }
            }
            return oGroupModel;
        }
        /// <summary>
        /// 清空
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                GroupModellList.Clear();
            }
        }
        /// <summary>
        /// 获取所有分组信息
        /// </summary>
        /// <returns></returns>
        public static List<GroupModel> GetAllDeviceList()
        {
            List<GroupModel> oGroupModelList = new List<GroupModel>();
            lock (m_lock)
            {
                foreach (GroupModel temp in GroupModellList)
                {
                    oGroupModelList.Add(temp);
                }
            }
            return oGroupModelList;
        }
    }
}
