/*
 * Builds and fills a DevComponents AdvTree with a device-resource hierarchy taken from
 * TreeNodeDataPool: a root node, nested groups, each group's devices and, for some tree types,
 * each device's channels. The constructor loads the icon set into an ImageList and attaches it to
 * the tree. InitTree then clears the tree and walks the hierarchy depth-first through AddGroup,
 * which recurses into sub-groups and finishes each level with AddDevice, AddDev2Tree and
 * AddChannel. Each node's Tag holds its NodeModeEx, each node placed in the tree is appended to
 * the public TreeNodeList, and each node below the root is also stored on its model's TreeNode.
 * Icon choice relies on image indexes that follow the order in which InitImageList adds files, and
 * the TreeType given at construction decides checkboxes and whether channels are added.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.DataPool;
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Client.CommUI
{
    /// <summary>
    /// 绑定树操作
    /// </summary>
    public class TreeEx
    {
        #region 属性
        /// <summary>
        /// 设备资源树
        /// </summary>
        private AdvTree tvDeviceList = null;

        /// <summary>
        /// 树类型
        /// </summary>
        private TreeType bTreeType;

        /// <summary>
        /// 图标
        /// </summary>
        private ImageList m_ImgList = new ImageList();
        /// <summary>
        /// 获取当前执行文件所在文件夹路径
        /// </summary>
        private string m_ImageListPath = Application.StartupPath + "\\images\\tree";

        /// <summary>
        /// Flat record of every node this instance has placed in the tree, in the order added: the
        /// root, then groups, devices and channels in depth-first order, plus any nodes from
        /// AddDeviceList. Nothing in this class removes entries, so a second InitTree call leaves
        /// the earlier nodes in it.
        /// </summary>
        public List<Node> TreeNodeList = new List<Node>();
        /// <summary>
        /// 组织图标
        /// </summary>
        private string m_ICO_Station = "Station.png";

        /// <summary>
        /// 私有文件夹图标
        /// </summary>
        private string m_ICO_Account = "Account.png";

        /// <summary>
        /// 设备状态在线图标
        /// </summary>
        private string m_ICO_DvsNormal = "dvsOnline.png";

        /// <summary>
        /// 设备状态下线图标
        /// </summary>
        private string m_ICO_DvsOffline = "dvsOffine.png";

        /// <summary>
        /// 设备状态报警图标
        /// </summary>
        private string m_ICO_DvsAlarm = "dvsAlarm.png";

        /// <summary>
        /// 球形-在线图标
        /// </summary>
        private string m_ICO_CameraNormal_Ptz = "CameraNomal_ptz.png";

        /// <summary>
        /// 球形-离线图标
        /// </summary>
        private string m_ICO_CameraOffline_Ptz = "CameraOffline_ptz.png";

        /// <summary>
        /// 通道查看图标
        /// </summary>
        private string m_ICO_CameraViwing = "CameraViwing.png";


        /// <summary>
        /// 人员-正常图标
        /// </summary>
        private string m_ICO_peopleNormal = "peopleOnline.png";

        /// <summary>
        /// 人员-离线图标
        /// </summary>
        private string m_ICO_peopleOffline = "peopleOffline.png";

        /// <summary>
        /// 人员-报警图标
        /// </summary>
        private string m_ICO_peopleAlarm = "peopleAlarm.png";

        /// <summary>
        /// 执法仪-PC软件-正常图标
        /// </summary>
        private string m_ICO_BwcPcNormal = "BwcPcOnline.png";

        /// <summary>
        /// 执法仪-PC软件-离线图标
        /// </summary>
        private string m_ICO_BwcPcOffline = "BwcPcOffline.png";

        /// <summary>
        /// 执法仪-PC软件-报警图标
        /// </summary>
        private string m_ICO_BwcPcAlarm = "BwcPcAlarm.png";

        /// <summary>
        /// 国标联网-在线图标
        /// </summary>
        private string m_ICO_gbPlatformOnline = "gbPlatformOnline.png";

        /// <summary>
        /// 国标联网-离线图标
        /// </summary>
        private string m_ICO_gbPlatformOffile = "gbPlatformOffile.png";

        /// <summary>
        /// GPS正常图标
        /// </summary>
        private string m_ICO_GPSNormal = "gpsOnline.png";
        /// <summary>
        /// GPS离线
        /// </summary>
        private string m_ICO_GPSOffline = "gpsOffline.png";
        /// <summary>
        /// GPS报警图标
        /// </summary>
        private string m_ICO_GPSAlarm = "gpsAlarm.png";

        /// <summary>
        /// 当前树类型是设备选择列表，此参数就是存放设备选集合的
        /// </summary>
        public List<string> HasDsDevList = new List<string>();
        #endregion

        /// <summary>
        /// Size and depth are set before InitImageList fills the list, so each loaded icon is
        /// scaled to 25 by 25 pixels at 32-bit color. The tree type is stored once here and read by
        /// every later build call.
        /// </summary>
        public TreeEx(AdvTree oDeviceList, TreeType _bTreeType)
        {
            m_ImgList.ImageSize = new Size(25, 25);
            m_ImgList.ColorDepth = ColorDepth.Depth32Bit;
            this.bTreeType = _bTreeType;
            InitImageList();
            this.tvDeviceList = oDeviceList;
            tvDeviceList.ImageList = m_ImgList;
        }


        /// <summary>
        /// 加载图标
        /// </summary>
        private void InitImageList()
        {
            // Icons are appended in a fixed order, and ImageIndex values elsewhere are positions
            // in this list: with every file present, Account is 0, Station 1, the three device
            // icons 2 to 4, the PTZ camera online and offline icons 5 and 6, and so on up to the
            // GPS alarm icon at 18. A missing file is skipped without notice, which shifts every
            // later icon down by one; for example, without Station.png, groups given index 1 would
            // show the device-online icon.
            try
            {
                Image oImage = null;
                string pImagePath = m_ImageListPath + "\\" + m_ICO_Account;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_Station;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_DvsNormal;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_DvsOffline;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_DvsAlarm;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_CameraNormal_Ptz;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_CameraOffline_Ptz;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_CameraViwing;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_peopleNormal;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_peopleOffline;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_peopleAlarm;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_BwcPcNormal;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_BwcPcOffline;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_BwcPcAlarm;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_gbPlatformOnline;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_gbPlatformOffile;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_GPSNormal;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_GPSOffline;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }

                pImagePath = m_ImageListPath + "\\" + m_ICO_GPSAlarm;
                if (File.Exists(pImagePath))
                {
                    oImage = Image.FromFile(pImagePath.Replace('\\', Path.DirectorySeparatorChar));
                    m_ImgList.Images.Add(oImage);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a load ends the sequence here: icons added before it stay in
                // the list, later ones are not loaded, and only the message goes to the error log.
                LogManager.WriteErrorLog("【UC_DevTree】Init ico exception：" + ex.Message);
            }            
        }
        /// <summary>
        /// 初始化树
        /// </summary>
        public void InitTree()
        {
            //树状结构
            //-用户组
            //   -站点
            //      - 设备 
            //          - 通道
            //   -设备
            //      -通道
            //   -组织
            //      -站点
            //          - 设备
            //              - 通道
            //      -设备
            //          - 通道
            //加载树的根节点 “视频资源” 目录

            tvDeviceList.Nodes.Clear();
            // The root is a group model made here with id 0 and parent id 0, not one taken from
            // the data pool; AddGroup then asks the pool for the children of id 0.
            GroupModel pGroupModel = new GroupModel();

            pGroupModel.GroupId = 0;
            pGroupModel.pGroupId = 0;
            int sumCount = 0;
            // CountOnline returns the online count and passes the total through the out parameter;
            // the label becomes name plus "(online/total)", so 3 online out of 10 reads "(3/10)".
            int onlineCount = TreeNodeDataPool.CountOnline(out sumCount);//统计在线和总数

            pGroupModel.GroupName = LanguageParse.GetContentByKey("11003");//"设备资源";
            NodeModeEx oNodeModeEx = new NodeModeEx();
            oNodeModeEx.oGroupModel = pGroupModel;
            oNodeModeEx.oNodeType = NodeType.Group;
            Node oNode = new Node();
            oNode.Tag = oNodeModeEx;
            oNode.Text = pGroupModel.GroupName + "(" + onlineCount + "/" + sumCount + ")";
            // Every tree type except SelectDevByDs shows checkboxes; the same test repeats for
            // groups and devices.
            if (this.bTreeType != TreeType.SelectDevByDs)
            {
                oNode.CheckBoxVisible = true;
            }
            // Index 0 is the Account icon when that file loaded.
            oNode.ImageIndex = 0;
            tvDeviceList.Nodes.Add(oNode);
            TreeNodeList.Add(oNode);
            // The whole subtree is built before the root is expanded, so the expand below opens
            // onto children that are already populated.
            AddGroup(oNodeModeEx, oNode);
            oNode.Expanded = false;
            // Nodes was cleared at the start, so Nodes[0] is this root; the explicit Expand opens
            // it after its Expanded flag was set to false.
            tvDeviceList.Nodes[0].Expand();
            return;
        }

        /// <summary>
        /// 添加分组组织
        /// </summary>
        private void AddGroup(NodeModeEx oCureNodeModeEx, Node Node)
        {
            //取出此组织下，所有分组
            List<NodeModeEx> GroupList = TreeNodeDataPool.GetSubGroupListByGroupId(oCureNodeModeEx.oGroupModel.GroupId);
            // A null or empty group list skips straight to adding this group's devices.
            if (GroupList != null && GroupList.Count > 0)
            {
                // Groups of type 单兵, 国标域 and gps设备 are dropped together with everything under
                // them, because AddGroup is never called for them, so their devices and sub-groups
                // are never added.
                GroupList = GroupList.Where(m => m.oGroupModel.GroupType != (int)VideoEnum.GroupTypeMode.单兵 && m.oGroupModel.GroupType != (int)VideoEnum.GroupTypeMode.国标域 && m.oGroupModel.GroupType != (int)VideoEnum.GroupTypeMode.gps设备).ToList();
                if (GroupList != null && GroupList.Count() > 0)
                {
                    // Only the last OrderByDescending sets the main key, but LINQ ordering is
                    // stable, so groups with equal sort keep the ascending Id order from the first
                    // pass. Example: (Id 9, sort 5), (Id 2, sort 5), (Id 4, sort 7) come out as Id
                    // 4, then Id 2, then Id 9.
                    GroupList = GroupList.OrderBy(m => m.oGroupModel.Id).OrderByDescending(m => m.oGroupModel.sort).ToList();

                    foreach (NodeModeEx oNodeModeEx in GroupList)
                    {
                        // The node type is written onto the model object returned by the pool
                        // before the node is tagged with it.
                        oNodeModeEx.oNodeType = NodeType.Group;
                        Node tempNode = new Node();
                        tempNode.Tag = oNodeModeEx;
                        tempNode.Text = GetGroupName(oNodeModeEx);
                        if (this.bTreeType != TreeType.SelectDevByDs)
                        {
                            tempNode.CheckBoxVisible = true;
                        }
                        // 执法仪 groups take the body-camera icon that GetNodeStatus gives for status
                        // 0, and their node type is switched from Group to Bwc; they are still
                        // recursed into like any other group.
                        if (oNodeModeEx.oGroupModel.GroupType == (int)VideoEnum.GroupTypeMode.执法仪)
                        {
                            NodeStatus nodeStatus = Utils.GetNodeStatus(DeviceType.BWC, 0);
                            tempNode.ImageIndex = (int)nodeStatus;
                            oNodeModeEx.oNodeType = NodeType.Bwc;
                        }
                        else
                        {
                            // Index 1 is the Station icon when all earlier files loaded.
                            tempNode.ImageIndex = 1;
                        }
                        Node.Nodes.Add(tempNode);
                        TreeNodeList.Add(tempNode);
                        oNodeModeEx.TreeNode = tempNode;
                        oNodeModeEx.TreeNode = tempNode;
                        // Recursion is depth-first: a sub-group's whole subtree is built before
                        // its next sibling is added.
                        AddGroup(oNodeModeEx, tempNode);
                    }
                }
            }
            // Runs after the loop and also when there are no sub-groups, so under each group node
            // its sub-groups always come before its devices.
            AddDevice(oCureNodeModeEx, Node);
        }

        /// <summary>
        /// 只获取组织名称
        /// </summary>
        public string GetGroupName(Node GroupNode)
        {
            // Returns an empty string when the node is null or its Tag is not a NodeModeEx;
            // otherwise the result is the same labelled text the model overload gives.
            string strTemp = "";
            if (GroupNode != null)
            {
                NodeModeEx ooCureNodeModeEx = GroupNode.Tag as NodeModeEx;
                if (ooCureNodeModeEx != null)
                {
                    return GetGroupName(ooCureNodeModeEx);
                }
            }
            return strTemp;
        }
        /// <summary>
        /// 只获取组织名称
        /// </summary>
        public string GetGroupName(NodeModeEx model)
        {
            // The result includes the counts for that group id, e.g. "East(2/5)", not just the
            // name; a null model or null group model gives an empty string.
            string strTemp = "";
            if (model != null && model.oGroupModel != null)
            {
                string name = model.oGroupModel.GroupName;
                int sumCount = 0;
                int onlineCount = TreeNodeDataPool.CountOnline(model.oGroupModel.GroupId, out sumCount);//统计在线和总数
                strTemp = model.oGroupModel.GroupName + "(" + onlineCount + "/" + sumCount + ")";
            }
            return strTemp;
        }

        /// <summary>
        /// 添加设备列表
        /// </summary>
        public void AddDevice(NodeModeEx oCureNodeModeEx, Node Node)
        {
            //取出需要绑定的设备
            List<NodeModeEx> DevList = TreeNodeDataPool.GetSubDeviceListByGroupId(oCureNodeModeEx.oGroupModel.GroupId);
            // A null list from the pool adds nothing. nOnline above zero counts as online, zero or
            // below as offline, and each half is ordered by OrderDevList. Example: online GB28181
            // "B", offline GB28181 "A", online Onvif "C" are added as B, C, A.
            if (DevList != null)
            {
                //先添加在线设备，再添加离线设备
                IEnumerable<NodeModeEx> devListTemp = DevList.Where(m => m.oDvsModel.nOnline > 0);
                if (devListTemp != null && devListTemp.Count() > 0)
                {
                    AddDev2Tree(OrderDevList(devListTemp.ToList()), Node);
                }
                IEnumerable<NodeModeEx> devListTemp1 = DevList.Where(m => m.oDvsModel.nOnline <= 0);
                if (devListTemp1 != null && devListTemp1.Count() > 0)
                {
                    AddDev2Tree(OrderDevList(devListTemp1.ToList()), Node);
                }
            }
        }
        /// <summary>
        /// Splits the list into three buckets (GB28181, Onvif, all other types), sorts each by
        /// szName with the default string comparer and joins them in that order. Each device falls
        /// in exactly one bucket, so the result holds the same elements as the input, only
        /// reordered.
        /// </summary>
        private List<NodeModeEx> OrderDevList(List<NodeModeEx> DeviceList)
        {
            List<NodeModeEx> newDevList = new List<NodeModeEx>();
            IEnumerable<NodeModeEx> GBDeviceList = DeviceList.Where(m => m.oDvsModel.nDevType == DeviceType.GB28181).OrderBy(m => m.oDvsModel.szName);
            if (GBDeviceList != null && GBDeviceList.Count() > 0)
            {
                newDevList.AddRange(GBDeviceList);
            }
            IEnumerable<NodeModeEx> ONVIFList = DeviceList.Where(m => m.oDvsModel.nDevType == DeviceType.Onvif).OrderBy(m => m.oDvsModel.szName);
            if (ONVIFList != null && ONVIFList.Count() > 0)
            {
                newDevList.AddRange(ONVIFList);
            }
            IEnumerable<NodeModeEx> otherDeviceList = DeviceList.Where(m => m.oDvsModel.nDevType != DeviceType.Onvif && m.oDvsModel.nDevType != DeviceType.GB28181).OrderBy(m => m.oDvsModel.szName);
            if (otherDeviceList != null && otherDeviceList.Count() > 0)
            {
                newDevList.AddRange(otherDeviceList);
            }
            return newDevList;
        }
        /// <summary>
        /// Devices are added in the order given; a null list adds nothing.
        /// </summary>
        private void AddDev2Tree(List<NodeModeEx> DeviceList, Node Node)
        {
            if (DeviceList != null)
            {
                foreach (NodeModeEx oNodeModeEx in DeviceList)
                {
                    Node tempNode = new Node();
                    tempNode.Tag = oNodeModeEx;
                    tempNode.Text = oNodeModeEx.oDvsModel.szName;
                    if (this.bTreeType != TreeType.SelectDevByDs)
                    {
                        tempNode.CheckBoxVisible = true;
                    }
                    // A device whose szIDNO is in HasDsDevList is left out entirely: its node is
                    // built but never added to the tree or TreeNodeList, its TreeNode is not set
                    // and its channels are not loaded. List<string>.Find returns null when no
                    // entry matches, which is the case that adds the device.
                    if (HasDsDevList.Find(m => m == oNodeModeEx.oDvsModel.szIDNO) == null)
                    {
                        // The NodeStatus value is used directly as an image index, so its
                        // numbering has to line up with the load order in InitImageList.
                        int DvsImageIndex = (int)Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, oNodeModeEx.oDvsModel.nOnline);
                        tempNode.ImageIndex = DvsImageIndex;
                        Node.Nodes.Add(tempNode);
                        TreeNodeList.Add(tempNode);
                        oNodeModeEx.TreeNode = tempNode;

                        // Channels attach under the device node just added, before the next device
                        // is handled.
                        AddChannel(oNodeModeEx, tempNode);
                    }
                }
            }
        }
        /// <summary>
        /// 添加设备下面的通道
        /// </summary>
        private void AddChannel(NodeModeEx oCureNodeModeEx, Node Node)
        {
            //像对讲和广播这样的，通道播选择值不用
            if (this.bTreeType == TreeType.Realtalk || this.bTreeType == TreeType.Broadcast || this.bTreeType == TreeType.SelectDevByDs)
            {
                // Several TreeType names share Broadcast's value, so trees created with any of
                // them also stop at devices and get no channel nodes.
                return;
            }
            // Channels are looked up by the device's szIDNO; a null result adds nothing.
            List<NodeModeEx> ChannelList = TreeNodeDataPool.GetSubChannelListListByDeviceId(oCureNodeModeEx.oDvsModel.szIDNO);
            if (ChannelList != null)
            {
                foreach (NodeModeEx oNodeModeEx in ChannelList)
                {
                    Node tempNode = new Node();
                    tempNode.Tag = oNodeModeEx;
                    tempNode.Text = oNodeModeEx.oDeviceInfoModel.AvName;
                    // Channel checkboxes show for every tree type that reaches this point, since
                    // SelectDevByDs has already returned.
                    tempNode.CheckBoxVisible = true;
                    // The icon follows the parent device's online flag, not the channel's own
                    // state; 5 and 6 are the PTZ camera online and offline icons when all earlier
                    // files loaded.
                    if (oCureNodeModeEx.oDvsModel.nOnline > 0)
                    {
                        tempNode.ImageIndex = 5;
                    }
                    else
                    {
                        tempNode.ImageIndex = 6;
                    }
                    Node.Nodes.Add(tempNode);
                    TreeNodeList.Add(tempNode);
                    oNodeModeEx.TreeNode = tempNode;
                }
            }
        }

        /// <summary>
        ///向树上增加设个个数，用于视频图列进行拖拉显示某个设置和通道
        /// </summary>
        public void AddDeviceList(List<NodeModeEx> NodeModeExList, Node Node)
        {            
            // Unlike AddDev2Tree, this ignores HasDsDevList, shows no checkboxes and adds no
            // channels under the devices it places.
            foreach (NodeModeEx oNodeModeEx in NodeModeExList)
            {
                Node tempNode = new Node();
                tempNode.Tag = oNodeModeEx;
                tempNode.Text = oNodeModeEx.oDvsModel.szName;
                tempNode.CheckBoxVisible = false;
                int DvsImageIndex = (int)Utils.GetNodeStatus(oNodeModeEx.oDvsModel.nDevType, oNodeModeEx.oDvsModel.nOnline);
                tempNode.ImageIndex = DvsImageIndex;
                // The device matching the szIDNO held in Utils.oCureNodeModeEx is inserted next to
                // the group nodes instead of at the end, so it comes ahead of the other devices.
                if (oNodeModeEx.oDvsModel.szIDNO == Utils.oCureNodeModeEx.oDvsModel.szIDNO)
                {
                    int insertPosition = 0;
                    // Scans the children from the end for the last Group or Station node. With
                    // children [G0, G1, D2], index 1 is found and has a next node, so the device
                    // goes in at 2, between G1 and D2. With no such child the position stays 0,
                    // the top of the list.
                    for (int index = Node.Nodes.Count - 1; index >= 0; index--)
                    {
                        NodeModeEx model = Node.Nodes[index].Tag as NodeModeEx;
                        if (model != null && (model.oNodeType == NodeType.Group || model.oNodeType == NodeType.Station))
                        {
                            insertPosition = index;
                            if (Node.Nodes[index].NextNode != null)
                            {
                                insertPosition = index + 1;

                            }
                            break;
                        }
                    }
                    Node.Nodes.Insert(insertPosition, tempNode);
                }
                else
                {
                    Node.Nodes.Add(tempNode);
                }
                // Both inserted and appended nodes are recorded and linked back to their model the
                // same way.
                TreeNodeList.Add(tempNode);
                oNodeModeEx.TreeNode = tempNode;
            }
        }
        /// <summary>
        /// 树类型
        /// </summary>
        public enum TreeType
        {
            /// <summary>
            /// 实时和历史回放
            /// </summary>
            RealVideo,
            /// <summary>
            /// 实时对讲
            /// </summary>
            Realtalk,
            /// <summary>
            /// 监听
            /// </summary>
            ListenIn,
            /// <summary>
            /// 广播
            /// </summary>
            Broadcast,
            /// <summary>
            /// 选择一个通道
            /// </summary>
            SelectChannel,
            /// <summary>
            /// 选择设备的多个通道
            /// </summary>
            SelectMultiChannel,
            /// <summary>
            /// 选择设备与通道
            /// </summary>
            SelectDeviceAndChannel,
            /// <summary>
            /// 选择设备
            /// </summary>
            SelectDevByDs,
            // The main screen's tree is created without a type: the device tree with the hover
            // bar. The pickers named by their callers choose devices by checkbox, as Broadcast.
            Device = RealVideo,
            /// <summary>
            /// These names share Broadcast's numeric value, so at run time they cannot be told
            /// apart from Broadcast: any test against TreeType.Broadcast, such as the one in
            /// AddChannel, matches them, and since they are not SelectDevByDs their groups and
            /// devices get checkboxes. Device is likewise the same value as RealVideo.
            /// </summary>
            OnlyCarNode = Broadcast,
            DeviceGroupByCatalog = Broadcast,
            Server = Broadcast,
            YlSpTree = Broadcast,
            Video = Broadcast,
            ShareDevice = Broadcast,
            tt_DeviceTree = Broadcast,
        }
    }
}
