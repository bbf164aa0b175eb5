/*
 * Generic reply envelope whose data is typed by T, plus a small per-device error status type.
 */
namespace Client.Comm.Model
{
    public class ResponseModel<T>
    {
        /// <summary>
        /// A public field that stays false unless it is set.
        /// </summary>
        public bool response;
        public int id { get; set; }
        public int errorCode { get; set; }
        public bool ok { get; set; }
        public string method { get; set; }
        public T data { get; set; }
    }
    public class ResponseStatus
    {
        public string devId { get; set; }
        public int errorCode { get; set; }
    }
}
