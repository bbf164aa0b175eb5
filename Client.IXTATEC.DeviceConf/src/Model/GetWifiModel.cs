/*
 * Holds Wi-Fi and access point state with a code and a message, as plain settable properties. It
 * has cmd but no token, unlike SetWifi. APEnable, WifiEnable, WifiMode and WifiSignal are ints.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class GetWifiModel
    {
        public int code { get; set; }

        public int cmd { get; set; }

        public string message { get; set; }

        public int APEnable { get; set; }

        public string ApPassword { get; set; }

        public string ApSsid { get; set; }

        public int WifiEnable { get; set; }

        public int WifiMode { get; set; }

        public string WifiPassword { get; set; }

        public int WifiSignal { get; set; }

        public string WifiSsid { get; set; }

        public string IPAddress { get; set; }

        public string MacAddress { get; set; }

        public string IPMask { get; set; }
    }
}
