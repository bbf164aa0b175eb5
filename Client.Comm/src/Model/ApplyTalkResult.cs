/*
 * Holds only a numeric status. devInfo is a nested type, not a member of it.
 */
namespace Client.Comm.Model
{
    public class ApplyTalkResult
    {
        public int status { get; set; }
        public class devInfo
        {
            public string devId { get; set; }
            public string producerId { get; set; }
        }
    }
}
