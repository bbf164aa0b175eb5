/*
 * Call envelope holding an id, a method name and untyped data.
 */
namespace Client.Comm.Model
{
    public class RequestModel
    {
        /// <summary>
        /// A public field that stays true unless it is changed.
        /// </summary>
        public bool request=true;
        public int id { get; set; }
        public string method { get; set; }
        public object data { get; set; }
    }
}
