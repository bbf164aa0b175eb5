/*
 * A web API reply: integer result code, untyped content, refresh flag, referer and message.
 */
namespace Client.Comm.Model
{
    public class WebApiResultModel
    {
        public int result { get; set; }

        public object Content { get; set; }

        public bool refresh { get; set; }

        public string referer { get; set; }

        public string message { get; set; }
    }
}
