/*
 * Carries only a server id.
 */
namespace Client.Comm.Model
{
    public class QueryGbDevStatus
    {
        public string serverId { get; set; }
    }
}
