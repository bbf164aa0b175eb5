namespace Client.GIS.model
{
    /// <summary>
    /// 用户在地图上标注的点：页面 addUserMarker 完成后回调 OnAddUserMarker 传回的 JSON。
    /// </summary>
    public class UserMarkerModel
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
