using Client.Comm;
using Client.Devices.MCS8.Model;

namespace Client.Comm.Model
{
    /// <summary>
    /// 报警触发的事件
    /// </summary>
    public class EventCallBackModel
    {
        /// <summary>
        /// 用于触发回放/视频比例逻辑逻辑控制，其他值均用于异常判断
        /// </summary>
        public VideoEnum.EventCallBackModelType bEventCallBackModelType { get; set; }

        /// <summary>
        /// 异常信息，视频/回放用于2，5
        /// </summary>
        public VideoEnum.ErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// 必须赋值
        /// </summary>
        public GPSVehicleModel GPSVehicleModel { get; set; }

        /// <summary>
        /// 通道索引
        /// </summary>
        public string ChannelNum { get; set; }

        /// <summary>
        /// 用于传递对视频/回访有用的值，AlCode 报警编号，Param  报警参数，比如视频丢失：0 断开 1 打开
        /// </summary>
        public object ModelEx { get; set; }

        /// <summary>
        /// 用于停止各渠道发起的会话
        /// </summary>
        public string GroupName { get; set; }
    }
}
