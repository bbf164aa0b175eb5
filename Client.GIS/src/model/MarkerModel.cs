namespace Client.GIS.model
{
    /// <summary>
    /// 地图Marker：UC_GisMain / UC_GisPlayer 序列化成 JSON 交给地图页面的 addMarker / updateMarker。
    /// </summary>
    public class MarkerModel
    {
        public string devId { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
        public string devName { get; set; }
        /// <summary>
        /// 图标名：user、warning、star、flag
        /// </summary>
        public string ico { get; set; }
        public bool spin { get; set; }
        public string icoColor { get; set; }
        /// <summary>
        /// tipText 是否一直显示
        /// </summary>
        public bool permanent { get; set; }
        public string tipText { get; set; }
        /// <summary>
        /// Marker颜色：blue 在线、lightgray 离线、red 报警
        /// </summary>
        public string mColor { get; set; }
        /// <summary>
        /// 点击Marker弹出的HTML内容
        /// </summary>
        public string popuText { get; set; }
    }
}
