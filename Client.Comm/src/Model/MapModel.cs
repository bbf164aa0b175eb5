/*
 * Map view settings. The defaults open at zoom 13, inside a range of 3 to 18.
 */
namespace Client.Comm.Model
{
    public class MapModel
    {
        public double centerLng { get; set; }//经度
        public double centerLat { get; set; }//纬度
        public int zoom { get; set; } = 13;
        public int minZoom { get; set; } = 3;
        public int maxZoom { get; set; } = 18;
        public bool offlineMapEnable { get; set; }
        /// <summary>
        /// The default template keeps the $ip, {z}, {x} and {y} tokens as literal text. Nothing in
        /// this class substitutes them.
        /// </summary>
        public string offlineMapUrl { get; set; } = "http://$ip:7712/offlineMap/{z}/{x}/{y}.png";
    }
}
