/*
 * Controls a playback session. Speed is held as a string, not a number.
 */
namespace Client.Comm.Model
{
    public class RecoredPlayCtrl
    {
        public string speed { get; set; }
        public string sessionId { get; set; }
        public string kind { get; set; }
        public string devId { get; set; }
        public string channelId { get; set; }
        public int streamType { get; set; }
    }
}
