/*
 * Carries one device's identity and network details as plain settable properties with no logic.
 * CompanyType, WebPort and RtspPort are ints, and the other seven properties are strings that stay
 * null until assigned. Unlike most models here, it has no cmd or token.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class DevInfo
    {
        public int CompanyType { get; set; }

        public string DevId { get; set; }

        public string IpAddress { get; set; }

        public string MacAddress { get; set; }

        public string Netmask
        {
            get;
            set;
        }

        public string DevName
        {
            get;
            set;
        }

        public int WebPort
        {
            get;
            set;
        }

        public int RtspPort
        {
            get;
            set;
        }

        public string VarSoftware
        {
            get;
            set;
        }

        public string GateWay
        {
            get;
            set;
        }
    }
}
