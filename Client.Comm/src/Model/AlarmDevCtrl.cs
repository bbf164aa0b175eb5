/*
 * Pairs a device id with a numeric request command.
 */
namespace Client.Comm.Model
{
    public class AlarmDevCtrl
    {
        public string devId { get; set; }
        public int reqestCmd { get; set; }
    }
}
