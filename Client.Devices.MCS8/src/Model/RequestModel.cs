/*
 * Request envelope with an id, a method name and untyped data; the request field defaults to true.
 */
namespace Client.Devices.MCS8.Model
{
    public class RequestModel
    {
        public int id { get; set; }
        public string method { get; set; }
        public bool request = true;
        public object data { get; set; }
    }
}
