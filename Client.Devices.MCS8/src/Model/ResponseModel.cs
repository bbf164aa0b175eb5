/*
 * Response envelope with an id, method, error code, ok flag and untyped data; response is a plain
 * field rather than a property.
 */
namespace Client.Devices.MCS8.Model
{
    public class ResponseModel
    {
        public bool response;
        public int id { get; set; }
        public int errorCode { get; set; }
        public bool ok { get; set; }
        public string method { get; set; }
        public object data { get; set; }
    }
}
