/*
 * Keeps one process-wide, lock-guarded list of tree nodes (entrance groups, devices, cameras and
 * GB28181 servers) that all callers share through static methods. Add either replaces the stored
 * node with the same kind and key or appends a new one. The other methods filter that list under
 * the same lock and return new lists, counts or the first match in list order. CountOnline walks
 * child entrance groups recursively. SetDevStatus changes the online value of stored device models
 * in place, so later online queries and counts see the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;

namespace Client.DataPool
{
    public class TreeNodeDataPool
    {
        /// <summary>
        /// The single store behind every method. Reads and writes go through m_lock, because
        /// List&lt;T&gt; is not safe for concurrent use.
        /// </summary>
        private static List<NodeModeEx> DvsModelList = new List<NodeModeEx>();
        /// <summary>
        /// Every public method takes this lock. C# lock is re-entrant on the same thread, so
        /// CountOnline can call itself while holding it.
        /// </summary>
        private static object m_lock = new object();

        /// <summary>
        /// Upsert by node kind: an Entrance node is keyed by GroupId, a Dvs node by szIDNO, and a
        /// Camera node by CameraId, DeviceId and ChannelNum together. On a match, only the first
        /// matching entry is removed, and the new node is appended at the end. For example, if the
        /// list is [Dvs "A", Dvs "B"], adding a new Dvs "A" gives [Dvs "B", new "A"].
        /// </summary>
        public static void Add(NodeModeEx oNodeModeEx)
        {
            lock (m_lock)
            {
                #region modify old item

                switch (oNodeModeEx.oNodeType)
                {
                    case NodeType.Entrance://入口节点
                        // The query is deferred. Count() and First() each run it while the lock is
                        // held, and Remove happens only after First() has finished enumerating.
                        var GroupModelList = DvsModelList.Where(m => m.oNodeType == oNodeModeEx.oNodeType && m.oGroupModel.GroupId == oNodeModeEx.oGroupModel.GroupId);
                        if (GroupModelList != null && GroupModelList.Count() > 0)
                        {
                            NodeModeEx oUpdateNodeModeEx = GroupModelList.First();
                            DvsModelList.Remove(oUpdateNodeModeEx);
                            DvsModelList.Add(oNodeModeEx);
                            return;
                        }
                        break;
                    case NodeType.Dvs://设备节点
                        var DvsModelModelList = DvsModelList.Where(m => m.oNodeType == oNodeModeEx.oNodeType && m.oDvsModel.szIDNO == oNodeModeEx.oDvsModel.szIDNO);
                        if (DvsModelModelList != null && DvsModelModelList.Count() > 0)
                        {
                            NodeModeEx oUpdateNodeModeEx = DvsModelModelList.First();
                            DvsModelList.Remove(oUpdateNodeModeEx);
                            DvsModelList.Add(oNodeModeEx);
                            return;
                        }
                        break;
                    case NodeType.Camera://摄像机节点
                        var DvsModelIndexModelList = DvsModelList.Where(m => m.oNodeType == oNodeModeEx.oNodeType && m.oDeviceInfoModel.CameraId == oNodeModeEx.oDeviceInfoModel.CameraId
                                                                                                                 && m.oDeviceInfoModel.DeviceId == oNodeModeEx.oDeviceInfoModel.DeviceId
                                                                                                                 && m.oDeviceInfoModel.ChannelNum == oNodeModeEx.oDeviceInfoModel.ChannelNum);
                        if (DvsModelIndexModelList != null && DvsModelIndexModelList.Count() > 0)
                        {
                            NodeModeEx oUpdateNodeModeEx = DvsModelIndexModelList.First();
                            DvsModelList.Remove(oUpdateNodeModeEx);
                            DvsModelList.Add(oNodeModeEx);
                            return;
                        }
                        break;
                }
                #endregion
                // Other node kinds, and the three kinds above when no key matches, land here. They
                // are appended unless List.Contains finds an entry equal to the node.
                if (!DvsModelList.Contains(oNodeModeEx))
                {
                    DvsModelList.Add(oNodeModeEx);
                }  
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public static void Clear()
        {
            lock (m_lock)
            {
                DvsModelList.Clear();
            }
        }

        /// <summary>
        /// 按设备类型清除
        /// </summary>
        /// <param name="ServerType"></param>
        public static void ClearByServerType(string ServerType)
        {
            // Removes every node whose ServerType equals the argument. The string comparison is
            // ordinal and case-sensitive.
            lock (m_lock)
            {
                // Matches are collected first and removed afterwards. Removing from DvsModelList
                // inside the foreach over it would throw InvalidOperationException.
                var delList = new List<NodeModeEx>();
                foreach (NodeModeEx oNodeModeEx in DvsModelList)
                {
                    if (oNodeModeEx.ServerType == ServerType)
                    {
                        delList.Add(oNodeModeEx);
                    }
                }

                if (delList !=null)
                {
                    foreach (var item in delList)
                    {
                        DvsModelList.Remove(item);
                    }
                }
            }
        }


        /** global device list，not group by group id
        *@return List<DvsModel>
        */
        public static List<DvsModel> GetAllDeviceList()
        {
            // Starts as an empty list, so callers get an empty list rather than null when no
            // device node exists.
            List<DvsModel> DvsM = new List<DvsModel>();
            lock (m_lock)
            {
                // Only Dvs nodes are taken. The list order follows insertion order, with replaced
                // nodes moved to the end by Add.
                List<NodeModeEx> nodeexList = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs).ToList();
                if (nodeexList != null && nodeexList.Count > 0)
                {
                    DvsM = nodeexList.Where(item => item != null).Select(item => item.oDvsModel).ToList();
                }
            }
            return DvsM;
        }

        /// <summary>
        /// 获取指定类型的值
        /// </summary>
        /// <param name="oNodeType"></param>
        /// <returns></returns>
        public static List<NodeModeEx> GetNodeModeExList(NodeType oNodeType)
        {
            List<NodeModeEx> lstNodeModeEx = new List<NodeModeEx>();
            lock (m_lock)
            {
                // ToList copies the matching references into a new list. Callers can enumerate the
                // result outside the lock, but the elements are still the stored nodes.
                lstNodeModeEx = DvsModelList.Where(m => m.oNodeType == oNodeType).ToList();
            }
            return lstNodeModeEx;
        }
        /// <summary>
        /// 获取指定类型的值
        /// </summary>
        /// <param name="oNodeType"></param>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public static List<NodeModeEx> GetNodeModeExListByDeviceId(NodeType oNodeType,string DeviceId)
        {
            List<NodeModeEx> lstNodeModeEx = new List<NodeModeEx>();
            lock (m_lock)
            {
                // Matches on both node kind and the device model's szIDNO.
                lstNodeModeEx = DvsModelList.Where(m => m.oNodeType == oNodeType && m.oDvsModel.szIDNO == DeviceId).ToList();
            }
            return lstNodeModeEx;
        }

        public static GroupModel GetGroupModel(int GroupId)
        {
            GroupModel oGroupModel = null;
            lock (m_lock)
            {
                // Any node kind that carries a group model can match. The first one in list order
                // supplies the result, and null is returned when none matches.
                var lstGroupModel = DvsModelList.Where(m => m.oGroupModel != null && m.oGroupModel.GroupId == GroupId).ToList();
                if (lstGroupModel != null && lstGroupModel.Count > 0)
                {
                    oGroupModel = lstGroupModel.First().oGroupModel;
                }
            }
            return oGroupModel;
        }
        /// <summary>
        /// 通过入口Id得到分组
        /// </summary>
        /// <param name="enterId"></param>
        /// <returns></returns>
        public static GroupModel GetGroupModelByEnterId(int enterId)
        {
            GroupModel oGroupModel = null;
            lock (m_lock)
            {
                // Compares the group model's Id, not its GroupId. Because Id 0 is excluded, an
                // enterId of 0 always yields null.
                var lstGroupModel = DvsModelList.Where(m => m.oGroupModel != null && m.oGroupModel.Id == enterId && m.oGroupModel.Id != 0).ToList();
                if (lstGroupModel != null && lstGroupModel.Count > 0)
                {
                    oGroupModel = lstGroupModel.First().oGroupModel;
                }
            }
            return oGroupModel;
        }
        /// <summary>
        /// 获取摄像机
        /// </summary>
        /// <param name="bNodeType"></param>
        /// <param name="DeviceId"></param>
        /// <param name="ChannelId"></param>
        /// <returns></returns>
        public static NodeModeEx GetCameraNodeModeEx(NodeType bNodeType, string DeviceId, string ChannelId)
        {
            NodeModeEx oNodeModeEx = null;
            lock (m_lock)
            {
                // The match uses the device info's DeviceId and ChannelNum. The first such node in
                // list order is returned, or null when none exists.
                var lstNodeModeEx = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId && m.oDeviceInfoModel.ChannelNum == ChannelId).ToList();
                if (lstNodeModeEx != null && lstNodeModeEx.Count > 0)
                {
                    oNodeModeEx = lstNodeModeEx.First();
                }
            }
            return oNodeModeEx;
        }
        /// <summary>
        /// 获取视频设备
        /// </summary>
        /// <param name="bNodeType"></param>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public static NodeModeEx GetDvsNodeModeEx(NodeType bNodeType, string DeviceId)
        {
            NodeModeEx oNodeModeEx = null;
            lock (m_lock)
            {
                // Any node whose device model has this szIDNO can match. The first one in list
                // order is returned.
                var lstNodeModeEx = DvsModelList.Where(m => m.oDvsModel != null && m.oDvsModel.szIDNO == DeviceId).ToList();
                if (lstNodeModeEx != null && lstNodeModeEx.Count > 0)
                {
                    oNodeModeEx = lstNodeModeEx.First();
                }
            }
            return oNodeModeEx;
        }

        /// <summary>
        /// 按名称模糊查询设备
        /// </summary>
        /// <param name="bNodeType"></param>
        /// <param name="devName"></param>
        /// <returns></returns>
        public static NodeModeEx GetDvsNodeModeExByLike(NodeType bNodeType, string devName)
        {
            NodeModeEx oNodeModeEx = null;
            lock (m_lock)
            {
                // Name lookup by substring using string.Contains, which is ordinal and
                // case-sensitive. For example, devName "Gate" matches szName "North Gate 2". An
                // empty devName matches every name, so the first device of that kind is returned.
                var lstNodeModeEx = DvsModelList.Where(m => m.oDvsModel != null && m.oNodeType == bNodeType && m.oDvsModel.szName.Contains(devName)).ToList();
                if (lstNodeModeEx != null && lstNodeModeEx.Count > 0)
                {
                    oNodeModeEx = lstNodeModeEx.First();
                }
            }
            return oNodeModeEx;
        }

        /// <summary>
        /// 按父ID分组列表
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public static List<NodeModeEx> GetSubGroupListByGroupId(int GroupId)
        {
            List<NodeModeEx> lstGroupModel = new List<NodeModeEx>();
            lock (m_lock)
            {
                // Direct children only: the group's pGroupId must equal GroupId, and the node must
                // be an Entrance or gb28181 node. Deeper descendants are not included.
                lstGroupModel = DvsModelList.Where(m => m.oGroupModel != null && m.oGroupModel.pGroupId == GroupId
                    && (m.oNodeType == NodeType.Entrance || m.oNodeType == NodeType.gb28181)
                    ).ToList();
            }
            return lstGroupModel;
        }

        /// <summary>
        /// 获取gb28181服务器列表列表
        /// </summary>
        /// <returns></returns>
        public static List<NodeModeEx> GetGb28181ServerList()
        {
            List<NodeModeEx> lstGroupModel = new List<NodeModeEx>();
            lock (m_lock)
            {
                // Returns all gb28181 nodes that carry a group model, whatever their parent.
                lstGroupModel = DvsModelList.Where(m => m.oGroupModel != null && m.oNodeType == NodeType.gb28181
                    ).ToList();
            }
            return lstGroupModel;
        }
        /// <summary>
        /// 按父ID分组列表
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public static List<NodeModeEx> GetSubDeviceListByGroupId(int GroupId)
        {
            List<NodeModeEx> lstNodeModeEx = new List<NodeModeEx>();
            lock (m_lock)
            {
                // Devices directly in the group, found by the device model's nGroup. Devices in
                // child groups are not counted here.
                lstNodeModeEx = DvsModelList.Where(m => m.oDvsModel != null && m.oDvsModel.nGroup == GroupId && m.oNodeType == NodeType.Dvs).ToList();
            }
            return lstNodeModeEx;
        }

        /// <summary>
        /// 按父ID总数
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public static int CountSubDeviceListByGroupId(int GroupId)
        {
            int iCount = 0;
            lock (m_lock)
            {
                // Same filter as GetSubDeviceListByGroupId, but it returns only the count without
                // building a list.
                iCount = DvsModelList.Where(m => m.oDvsModel != null && m.oDvsModel.nGroup == GroupId && m.oNodeType == NodeType.Dvs).Count();
            }
            return iCount;
        }

        /// <summary>
        /// 通过DeviceId
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public static List<NodeModeEx> GetSubChannelListListByDeviceId(string DeviceId)
        {
            List<NodeModeEx> lstNodeModeEx = new List<NodeModeEx>();
            lock (m_lock)
            {
                // Camera nodes whose device info DeviceId matches. These are the channels of one
                // device.
                lstNodeModeEx = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId && m.oNodeType == NodeType.Camera).ToList();
            }
            return lstNodeModeEx;
        }

        /// <summary>
        /// 通过DeviceId
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public static List<DeviceInfoModel> GetChannelLisByDeviceId(string DeviceId)
        {
            List<DeviceInfoModel> lstDeviceInfoModel = new List<DeviceInfoModel>();
            lock (m_lock)
            {
                // Same filter as GetSubChannelListListByDeviceId, but it projects each node to its
                // DeviceInfoModel.
                lstDeviceInfoModel = DvsModelList.Where(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.DeviceId == DeviceId && m.oNodeType == NodeType.Camera).Select(m => m.oDeviceInfoModel).ToList();
            }
            return lstDeviceInfoModel;
        }

        /** 通过DevId 查询  设备的名称
     *@param DevId
     *@return string
     */
        public static string GetDevName(string DevId)
        {
            // Falls back to the id itself, so callers always get a displayable string even when no
            // device node matches.
            string sDevName = DevId;
            lock (m_lock)
            {
                // Only Dvs nodes are searched. Find returns the first match in list order, or
                // null.
                var item = DvsModelList.Find(m => m.oDvsModel != null && m.oDvsModel.szIDNO == DevId && m.oNodeType==NodeType.Dvs);
                if (item!=null)
                {
                    sDevName = item.oDvsModel.szName;
                }
            }
            return sDevName;
        }

        /** 得到在线设备列表
        *@param  bool isOnline true 在线  false离线
        *@return List<NodeModeEx>
        */
        public static List<NodeModeEx> GetDevOnlineList(bool isOnline)
        {
            List<NodeModeEx> lstNodeModeEx = new List<NodeModeEx>();
            lock (m_lock)
            {
                if (isOnline)
                {
                    // Online means nOnline greater than 0.
                    lstNodeModeEx = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs && m.oDvsModel.nOnline > 0).ToList();
                }
                else
                {
                    // Offline means nOnline exactly 0, so a negative nOnline appears in neither
                    // list.
                    lstNodeModeEx = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs && m.oDvsModel.nOnline == 0).ToList();
                }
            }

            return lstNodeModeEx;
        }

        /** 计算 指定分组的  在线设备总数
        *@param GroupId,
        *@return int
        */
        public static int CountOnline(int GroupId, out int total)
        {
            // Counts devices in GroupId and, recursively, in every Entrance group whose pGroupId
            // is GroupId. The method returns the online count and writes the total count to total.
            total = 0;
            int count = 0;
            lock (m_lock)
            {
                // Direct devices of this group, matched by nGroup, with nOnline greater than 0.
                count = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs && m.oDvsModel.nGroup == GroupId && m.oDvsModel.nOnline > 0).Count();
                total = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs && m.oDvsModel.nGroup == GroupId).Count(); ;
                // Child groups are found through Entrance nodes whose group pGroupId equals
                // GroupId. Their own GroupId values drive the recursion.
                var groupIdList = DvsModelList.Where(m => m.oNodeType == NodeType.Entrance && m.oGroupModel.pGroupId == GroupId).Select(x => x.oGroupModel.GroupId);
                if (groupIdList != null)
                {
                    foreach (var item in groupIdList)
                    {
                        int subTotal = 0;
                        // Each recursive call takes m_lock again on the same thread, which
                        // re-entrancy allows. For example, suppose group 1 holds 2 devices (1
                        // online) and has child group 5 holding 3 devices (2 online). Then count
                        // is 1 + 2 = 3 and total is 2 + 3 = 5.
                        count += CountOnline(item, out subTotal);
                        total = total + subTotal;
                    }
                }

            }
            return count;
        }

        /** 计算  在线设备总数
        *@return int
        */
        public static int CountOnline(out int total)
        {
            // Count() takes and releases the lock before this method takes it again. The total and
            // the online count therefore come from two separate lock sections.
            total = Count();
            int count = 0;
            lock (m_lock)
            {
                // Counts every Dvs node with nOnline greater than 0, whatever group it is in.
                count = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs  && m.oDvsModel.nOnline > 0).Count();
            }
            return count;
        }


        /** 得到设备设备总数
         *@return int
         */
        public static int Count()
        {
            int count = 0;
            lock (m_lock)
            {
                // Counts Dvs nodes only. Camera, Entrance and gb28181 nodes are excluded.
                count = DvsModelList.Where(m => m.oNodeType == NodeType.Dvs).Count();
            }
            return count;
        }


        /** 是否上传的 固定目录中的 文件
        *@param  string filePath
        *@return bool
        */
        public static bool isDevIdFilePath(string filePath)
        {
            bool ret = false;
            lock (m_lock)
            {
                // Returns true when the path contains any device's szIDNO as a substring. For
                // example, "/up/ABC123/a.jpg" matches a device with szIDNO "ABC123".
                if (DvsModelList != null && DvsModelList.Count(m => m.oNodeType == NodeType.Dvs && filePath.Contains(m.oDvsModel.szIDNO)) > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /** groupId, is myDisplay
        *@return bool true yes，false no
        */
        public static bool isMyDisplayGroup(int GroupId)
        {
            bool retBool = false;
            lock (m_lock)
            {
                // True when any node, of any kind, has a group model with this GroupId and a
                // GroupType of 2 or 3.
                if (DvsModelList.Where(m => m.oGroupModel != null && ((m.oGroupModel.GroupType == 3 || m.oGroupModel.GroupType == 2) && m.oGroupModel.GroupId == GroupId)).Count() > 0)
                {
                    retBool = true;
                }
            }

            return retBool;
        }

        /** 设置设备的状态
        *@param DevId
        *@param status 1 在线 0离线
        */
        public static void SetDevStatus(string DevId, int status)
        {
            lock (m_lock)
            {
                // Every node whose device model has this szIDNO is updated, not just the first
                // one. The node kind is not checked.
                var find = DvsModelList.Where(m => m.oDvsModel != null && m.oDvsModel.szIDNO == DevId);
                if (find != null)
                {
                    foreach (var item in find)
                    {
                        // The value is written into the stored device model. GetDevOnlineList and
                        // both CountOnline overloads read it as online when greater than 0 and
                        // offline when 0.
                        item.oDvsModel.nOnline = status;
                    }
                }
            }
        }

        /*******
         * 通过服务器编码查询
         * ***/
        public static NodeModeEx GetGbServerByServerId(string serverId)
        {
            NodeModeEx nodeModel = null;
            lock (m_lock)
            {
                // Any node kind with a group model whose ServerCode equals serverId can match. The
                // first one in list order is returned, or null.
                nodeModel= DvsModelList.FirstOrDefault(m => m.oGroupModel != null && m.oGroupModel.ServerCode == serverId);
            }
            return nodeModel;

        }

        /******
           * 通过通道编码查询 是otherName
           * ***/
        public static NodeModeEx GetDevModelByChannelId(string ChannelId)
        {
            NodeModeEx nodeModel = null;
            lock (m_lock)
            {
                // Matches on ChannelNum alone. If two devices share a channel number, the earlier
                // node in list order is returned. GetCameraNodeModeEx also requires the DeviceId
                // to match.
                nodeModel = DvsModelList.FirstOrDefault(m => m.oDeviceInfoModel != null && m.oDeviceInfoModel.ChannelNum == ChannelId);
            }
            return nodeModel;

        }
    }
}
