using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    /// <summary>
    /// 录像回放移动
    /// </summary>
    public class RecordPlayMove
    {
        /// <summary>
        /// Target device of the playback move.
        /// </summary>
        public string devId { get; set; }
        /// <summary>
        /// 0=后退，1=开始播放，2=前进,3=暂停
        /// </summary>
        public string kind { get; set; }
        /// <summary>
        /// Video=0,Audio=1,VideoAudio=2
        /// </summary>
        public int streamType { get; set; }
        /// <summary>
        /// 通道
        /// </summary>
        public string channelId { get; set; }
        /// <summary>
        /// 从什么位置开始拖进度条，   时间戳或者百分比。eg: 1593741125 0.6 
        /// </summary>
        public string position { get; set; }
        /// <summary>
        /// 会话Id
        /// </summary>
        public string sessionId { get; set; }
    }
}
