/*
 * Pairs one source device channel with a list of destination devices.
 */
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class shareVideo
    {
        public string srcdevId { get; set; }
        public string channelId { get; set; }
        public List<string> destDevList { get; set; }
    }
}
