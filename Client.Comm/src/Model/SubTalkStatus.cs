namespace Client.Comm.Model
{
    /// <summary>
    /// status is 0 for publish, 1 for subscribe and 2 for error.
    /// </summary>
    public class SubTalkStatus
    {
        public string roomId { get; set; }
        public string devId { get; set; }
        public string channelId { get; set; }
        public int status { get; set; }//0 正常 发布  1 正常 订阅    2 异常
    }
}
