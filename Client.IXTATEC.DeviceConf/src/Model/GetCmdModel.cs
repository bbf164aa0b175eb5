/*
 * Holds only int all, int cmd and long token, with no logic.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class GetCmdModel
    {
        public int all { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }
    }
}
