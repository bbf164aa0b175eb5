namespace Client.Comm.Model
{
    /// <summary>
    /// GPS 轨迹查询条件（INetClient.StartGetGpsDataList 的参数；没有调用方读写它的字段）
    /// </summary>
    public class SearchGpsTrackModel
    {
    }
}
