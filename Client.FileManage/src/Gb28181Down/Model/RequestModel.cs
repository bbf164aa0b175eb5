/*
 * Envelope serialized to JSON for a request: an id, a method name, a payload object, and a request
 * flag that defaults to true.
 */
namespace Client.FileManage.Gb28181Down.Model
{
    public class RequestModel
    {
        public int id
        {
            get;
            set;
        }

        public string method
        {
            get;
            set;
        }

        public object data
        {
            get;
            set;
        }
        public bool request = true;
    }
}
