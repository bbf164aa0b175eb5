/*
 * Carries what one device-tree node stands for: its node type, the group, device, channel and GPS
 * models, the AdvTree Node it is bound to, and per-view values such as the video cell index and
 * the start time of real-time video.
 */
using System;
using DevComponents.AdvTree;

namespace Client.Comm.Model
{
    /// <summary>
    /// 设备树节点实体：节点类型和它代表的分组、设备(通道)、GPS 状态及树上的节点。
    /// </summary>
    public class NodeModeEx
    {
        public VideoEnum.NodeType oNodeType { get; set; }

        public GroupModel oGroupModel { get; set; }

        public DvsModel oDvsModel { get; set; }

        public DeviceInfoModel oDeviceInfoModel { get; set; }

        public GPSVehicleModel oGPSVehicleModel { get; set; }

        /// <summary>
        /// 设备树上对应的节点
        /// </summary>
        public Node TreeNode { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        public object ObjEx { get; set; }

        /// <summary>
        /// 国标服务状态
        /// </summary>
        public int GbServerStatus { get; set; }

        public string ServerType { get; set; }

        /// <summary>
        /// 视频窗口序号
        /// </summary>
        public int CellIndex { get; set; }

        public DateTime StartRealVideoTime { get; set; }

        /// <summary>
        /// 浅拷贝：引用的实体与原节点共用
        /// </summary>
        public NodeModeEx Clone()
        {
            // MemberwiseClone copies value fields such as CellIndex, GbServerStatus and
            // StartRealVideoTime, so assigning them on the copy leaves the original unchanged.
            // Changing a property inside a referenced model or on TreeNode is seen through both
            // nodes.
            return (NodeModeEx)this.MemberwiseClone();
        }
    }
}
