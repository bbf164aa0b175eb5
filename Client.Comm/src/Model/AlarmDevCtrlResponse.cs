/*
 * Pairs a device id with the numeric command returned.
 */
namespace Client.Comm.Model
{
    public class AlarmDevCtrlResponse
    {
        public string devId { get; set; }
        public int reponseCmd { get; set; }
    }
}
