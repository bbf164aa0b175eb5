namespace Client.Comm.Model
{
    /// <summary>
    /// Recorder identity; storType is 1 for loop storage and 2 for manual storage.
    /// </summary>
    public class DevRecordModel
    {
        public string devId { get; set; }
        public string channelId { get; set; }
        public string peopleNo { get; set; }//执法记录仪  人员编号
        public string workNo { get; set; }//执法记录仪  执勤号
        public int   storType { get; set; }//执法记录仪  存储类型 1 循环存储 2 手动存储
    }
}
