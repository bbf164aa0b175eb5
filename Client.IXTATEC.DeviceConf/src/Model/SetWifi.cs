/*
 * Holds ints all, cmd, WifiMode and Enable, a long token, and WifiSsid and WifiPassword strings,
 * all settable without checks. It has a single Enable where GetWifiModel has both WifiEnable and
 * APEnable.
 */
using MaterialSkin;

namespace Client.IXTATEC.DeviceConf.Model
{
    public class SetWifi
    {
        public int all { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }

        public int WifiMode { get; set; }

        public int Enable { get; set; }

        public string WifiSsid { get; set; }

        public string WifiPassword { get; set; }
    }
}
