/*
 * Pairs a numeric error code with a room id.
 */
namespace Client.Comm.Model
{
    public class ErrorCodeModel
    {
        public int errorCode { get; set; }
        public string roomId { get; set; }
    }
}
