/*
 * Search filter: server, device and channel, label type, start and end times as strings, file
 * type, keyword and device type.
 */
namespace Client.Comm.Model
{
    public class SearchDeviceModel
    {
        public string serverId { get; set; }
        public string devId { get; set; }
        public string channelId { get; set; }
        public VideoEnum.FileLableType fileLableType { get; set; } 
        public string startTime { get; set; }
        public string endTime { get; set; }
        public VideoEnum.FileType fileType { get; set; }
        public string keyword { get; set; }
        public VideoEnum.DeviceType devType { get; set; }
    }
}
