namespace Client.Comm.Model
{
    /// <summary>
    /// GPS 轨迹查询条件（INetClient.StartGetGpsDataList 的参数，Client.GIS UC_GpsBackPlay 填写）
    /// </summary>
    public class SearchGpsTrackModel
    {
        public string devId { get; set; }
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string startTime { get; set; }
        public string endTime { get; set; }
    }
}
