/*
 * Wraps any T as data, and method starts as "request" on every instance.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class RequestModel<T>
    {
        public string method = "request";
        public T data { get; set; }
    }
}
