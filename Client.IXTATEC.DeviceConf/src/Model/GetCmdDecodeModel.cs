/*
 * Has the same all, cmd and token as GetCmdModel, plus an int StreamId.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class GetCmdDecodeModel
    {
        public int all { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }

        public int StreamId { get; set; }
    }
}
