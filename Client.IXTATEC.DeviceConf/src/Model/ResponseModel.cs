/*
 * A generic envelope of method, int code, message and data typed as T.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class ResponseModel<T>
	{
		public string method
		{
			get;
			set;
		}

		public int code
		{
			get;
			set;
		}

		public string message
		{
			get;
			set;
		}

		public T data
		{
			get;
			set;
		}
	}
}
