/*
 * Describes a saved video rotation: id, running flag, current page, window count, name, remark,
 * creation time and the channels to show as DeviceInfoModel entries.
 */
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class VideoLoopModel
    {
        public int Id { get; set; }

        /// <summary>
        /// isRun is a plain bool, and nothing in this class changes it.
        /// </summary>
        public bool isRun { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// 窗口数量
        /// </summary>
        public int WindowCount { get; set; }

        /// <summary>
        /// 视频轮巡名称
        /// </summary>
        public string LoopName { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 设备列表  DeviceInfoModel
        /// </summary>
        public List<DeviceInfoModel> RealPlayModelList { get; set; }
    }
}
