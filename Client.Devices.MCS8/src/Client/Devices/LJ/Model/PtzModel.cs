/*
 * Plain data holder for a PTZ command aimed at a device channel.
 */
namespace Client.Devices.LJ.Model
{
    public class PtzModel
    {
        public string DeviceId { get; set; }
        public int Channel { get; set; }
        public int PTZType { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
    }
}
