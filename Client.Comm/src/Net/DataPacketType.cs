namespace Client.Comm.Net
{
    /// <summary>
    /// UDP包数据类型
    /// </summary>
    public enum DataPacketType
    {
        /// <summary>
        /// As the first member, none is the value of an unset packet type.
        /// </summary>
        none,
        /// <summary>
        /// 请求失败
        /// </summary>
        MSG_ERROR,
        /// <summary>
        /// 请求成功
        /// </summary>
        MSG_SUCCESSED,

        #region 数据交换
        /// <summary>
        /// 数据信息
        /// </summary>
        MSG_DATA_INFO,
        /// <summary>
        /// 视频数据
        /// </summary>
        MSG_VIDEO_DATA,
        /// <summary>
        /// 音频数据
        /// </summary>
        MSG_AUDIO_DATA,
        /// <summary>
        /// 数据包结束符
        /// </summary>
        MSG_DATA_END,
        /// <summary>
        /// 停止下载
        /// </summary>
        MSG_STOP_DOWNLOAD,
        
        //回放
        MSG_MEDIA_INFO_OK,
        /// <summary>
        /// Values are implicit by position, so inserting a member renumbers all following types and
        /// packets from peers with the old numbering would be read wrongly.
        /// </summary>
        MSG_MEDIA_INFO_ERR,
        #endregion

        // Names the GB28181 download (Client.FileManage DownLoadFile) uses for these values.
        DT_REQUEST = 10,
        DT_SUCCESS = MSG_SUCCESSED,
        DT_FAILED = MSG_ERROR,
        DT_VIDEO_FRAME = MSG_VIDEO_DATA,
        DT_AUDIO_FRAME = MSG_AUDIO_DATA
    }
}
