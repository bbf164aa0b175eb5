/*
 * Holds int DataCmd, int cmd and long token, and nothing else.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class RestartModel
    {
        public int DataCmd { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }
    }
}
