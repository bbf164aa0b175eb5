/*
 * Has the same DataCmd, cmd and token as RestartModel, plus an extra int all.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class OptRestartModel
    {
        public int DataCmd { get; set; }

        public int all { get; set; }

        public int cmd { get; set; }

        public long token { get; set; }
    }
}
