/*
 * Pairs a device ID with an on/off switch and a weekly TimeModel schedule.
 */
namespace Client.Config.Devices.model
{
    public class RecordConf
    {
        public string devId { get; set; }
        public bool enable { get; set; }
        public TimeModel time { get; set; }
    }
}
