/*
 * Builds a lookup of video-rotation groups from CameraLoop.RunConfig and answers which devices
 * each window shows on a given page. initVideoLoopList must run first: it orders the configured
 * groups by Id and keys them 0, 1, 2 in that order. GetVideoLoopModel returns a group and also
 * records the current group and page, recomputing GroupCount and PageCount in the public static
 * fields. GetRealPlayModelList picks one device per window for a page. All dictionary access goes
 * through one static lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using Client.Comm;

namespace Client.DataPool
{
    /// <summary>
    /// 视频轮训数据池
    /// </summary>
    public class VideoLoopDataPool
    {
        /// <summary>
        /// The keys are positions after sorting by Id, not the Id values themselves.
        /// </summary>
        private static Dictionary<int, VideoLoopModel> VideoLoopModelList = new Dictionary<int, VideoLoopModel>();//轮询数据

        static object m_lock = new object();
        /// <summary>
        /// 轮训当前显示的分组号
        /// </summary>
        public static int CureGroupIndex = 0;

        /// <summary>
        /// 轮训组数量
        /// </summary>
        public static int GroupCount = 0;

        /// <summary>
        /// 轮训当前显示的页号
        /// </summary>
        public static int CurePageIndex = 0;

        /// <summary>
        /// 总页数
        /// </summary>
        public static int PageCount = 0;

        /// <summary>
        /// Rebuilds the dictionary while holding the lock, so readers never see a half-built
        /// dictionary.
        /// </summary>
        public static void initVideoLoopList()
        {
            lock (m_lock)
            {
                VideoLoopModelList.Clear();
                // For example, configured groups with Id 7, 3, 5 become keys 0, 1, 2 for Id 3, 5,
                // 7, and each model's PageIndex is overwritten with its key.
                var tempVideoLoopModelList = CameraLoop.RunConfig.VideoLoopModelList.OrderBy(m => m.Id).ToList();

                if (tempVideoLoopModelList != null)
                {
                    for (int i = 0; i < tempVideoLoopModelList.Count; i++)
                    {
                        tempVideoLoopModelList[i].PageIndex = i;
                        VideoLoopModelList.Add(i, tempVideoLoopModelList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 根据分组、页数查找实况播放数据
        /// </summary>
        /// <param name="GroupIndex">分组</param>
        /// <param name="pageIndex">页数</param>
        public static VideoLoopModel GetVideoLoopModel(int GroupIndex,int pageIndex)
        {
            VideoLoopModel oRealPlayModelList = null;
            lock (m_lock)
            {
                // An unknown GroupIndex returns null and leaves all four counters unchanged.
                if (VideoLoopModelList.ContainsKey(GroupIndex))
                {
                    oRealPlayModelList = VideoLoopModelList[GroupIndex];
                    CureGroupIndex = GroupIndex;
                    CurePageIndex = pageIndex;
                    GroupCount = VideoLoopModelList.Count;
                    if (oRealPlayModelList.RealPlayModelList != null && oRealPlayModelList.RealPlayModelList.Count > 0)
                    {
                        var maxCount = oRealPlayModelList.RealPlayModelList.Max(m => m.CellIndex);
                        int tempCount = 0;
                        // PageCount is the largest number of entries sharing one CellIndex, for
                        // cells 0 through WindowCount inclusive; for example, CellIndex values 0,
                        // 0, 1, 0, 2 give 3. With a null or empty list, PageCount keeps its
                        // previous value.
                        for (int i = 0; i <= oRealPlayModelList.WindowCount; i++)
                        {
                            var cout=oRealPlayModelList.RealPlayModelList.Count(m => m.CellIndex == i);
                            if (cout > tempCount)
                            {
                                tempCount = cout;
                            }
                        }
                        PageCount = tempCount;
                    }
                }
            }
            return oRealPlayModelList;
        }
        /// <summary>
        /// 根据分组、页数查找实况播放数据
        /// </summary>
        /// <param name="GroupIndex">分组</param>
        /// <param name="pageIndex">页数</param>
        public static List<DeviceInfoModel> GetRealPlayModelList(int GroupIndex, int pageIndex)
        {
            List<DeviceInfoModel> RealPlayModelList = new List<DeviceInfoModel>();
            lock (m_lock)
            {
                if (VideoLoopModelList.ContainsKey(GroupIndex))
                {
                    VideoLoopModel oVideoLoopModel = VideoLoopModelList[GroupIndex];
                    if (oVideoLoopModel.RealPlayModelList != null)
                    {
                        // For each window cell, the entries with that CellIndex, in list order,
                        // are the pages of that window. The entry at pageIndex is taken, and cells
                        // with fewer entries are skipped. For example, cell 0 holding a, b, c and
                        // cell 1 holding d give [a, d] for page 0 and [b] for page 1.
                        for (int i = 0; i < oVideoLoopModel.WindowCount; i++)
                        {
                            var oRealPlayModelList = oVideoLoopModel.RealPlayModelList.Where(m => m.CellIndex == i);
                            if (oRealPlayModelList != null && oRealPlayModelList.Count() > pageIndex)
                            {
                                var RealPlayModel = oRealPlayModelList.ToList()[pageIndex];
                                RealPlayModelList.Add(RealPlayModel);
                            }
                        }
                    }
                }
            }
            return RealPlayModelList;
        }
        /// <summary>
        /// 获取所有分组视频内容
        /// </summary>
        /// <returns></returns>
        public static List<DeviceInfoModel> GetAllRealPlayModelModelList()
        {
            List<DeviceInfoModel> RealPlayModelList = new List<DeviceInfoModel>();
            lock (m_lock)
            {
                // Concatenates the lists of all groups in the dictionary's enumeration order;
                // groups without a list are skipped.
                var tempVideoLoopModelList=VideoLoopModelList.Values.Where(m => m.RealPlayModelList != null);
                if (tempVideoLoopModelList != null)
                {
                    foreach (var temp in tempVideoLoopModelList.ToList())
                    {
                        if (temp.RealPlayModelList != null)
                        {
                            RealPlayModelList.AddRange(temp.RealPlayModelList);
                        }
                    }
                }
            }
            return RealPlayModelList;
        }
        /// <summary>
        /// 清空
        /// </summary>
        public static void Clear()
        {
            // Resets the position counters as well as the groups, so GetVideoLoopModel must run
            // again before the counters mean anything.
            CurePageIndex = 0;
            PageCount = 0;
            CureGroupIndex = 0;
            GroupCount = 0;
            lock (m_lock)
            {
                VideoLoopModelList.Clear();
            }
        }
    }
}
