/*
 * Plain property bag with no logic. Times and ids are kept as text and the port as an int, and no
 * format is checked here.
 */
namespace Client.Comm.Model
{
    /// <summary>
    /// 国标设备录像下载任务：sessionId 标识一次下载，serverIp/serverPort 是下载服务。
    /// 发给下载服务的请求体是 Gb28181Down.Model.downloadModel，由它的字段复制。
    /// </summary>
    public class GbDevDownloadModel
    {
        public string devId { get; set; }
        public string channelId { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string fileName { get; set; }
        public string fileId { get; set; }
        public string sessionId { get; set; }
        public string serverIp { get; set; }
        public int serverPort { get; set; }
    }
}
