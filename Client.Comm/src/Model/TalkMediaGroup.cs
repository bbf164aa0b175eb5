using Client.Comm;

namespace Client.Comm.Model
{
    /// <summary>
    /// Local settings for one talk group: what is pushed and consumed automatically.
    /// </summary>
    public class TalkMediaGroup
    {
        public string GroupName { get; set; }

        public VideoEnum.TalkGroupType TalkGroupType { get; set; }

        public VideoEnum.TemGroupType TemGroupType;//否为临时工作组

        /// <summary>
        /// 监控台自动开启语音推
        /// </summary>
        public bool isAuto2Product;

        /// <summary>
        /// 监控台，自动开启图像推
        /// </summary>
        public bool isVideoProduct;

        ///<summary>
        ///监控台话音推　暂停
        ///</summary>
        public bool isVideoProductPause = true;

        /// <summary>
        /// 视频模块，自动开启语音消
        /// </summary>
        public bool isAudioProduct = true;

        ///<summary>
        ///视频模块，语音消　暂停
        ///</summary>
        public bool isAudioProductPause = true;

        /// <summary>
        /// 小组订阅模型
        /// </summary>
        public CanSubTalkModel oSubTalkModel { get; set; }

        /// <summary>
        /// Defaults to yardman; set it when the group belongs to another user type.
        /// </summary>
        public VideoEnum.UserType bUserType = VideoEnum.UserType.yardman;

        /// <summary>
        /// 视频模块，自动开启视频消
        /// </summary>
        public bool isCreatrConsumer = true;

        /// <summary>
        /// Int rather than bool; nonzero marks this client as the group creator.
        /// </summary>
        public int isCreator;
    }
}
