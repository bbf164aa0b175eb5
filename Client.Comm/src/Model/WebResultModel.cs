/*
 * Same fields as WebApiResultModel but a separate type, so one cannot be assigned to the other.
 */
namespace Client.Comm.Model
{
    public class WebResultModel
    {
        public int result { get; set; }

        public object Content { get; set; }

        public bool refresh { get; set; }

        public string referer { get; set; }

        public string message { get; set; }
    }
}
