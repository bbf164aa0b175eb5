/*
 * The device class pairs an imei and model with a file path. DevWorkNoRecord ties a device and a
 * work number to a stream type and a storage type, both kept as integer codes.
 */
namespace Client.Comm.Model
{
    public class device {
        public string imei { get; set; }
        public string model { get; set; }
        public string filePath { get; set; }
    }

    /// <summary>
    /// 开始结束工作相关记录
    /// </summary>
    public class DevWorkNoRecord
    {
        public string devId { get; set; }

        public string workNo { get; set; }

        /// <summary>
        ///  视频主码流、子码流
        /// </summary>
        public int streamType { get; set; }

        /// <summary>
        ///  录像储存类型：平台，本地
        /// </summary>
        public int storType { get; set; }
    }
}
