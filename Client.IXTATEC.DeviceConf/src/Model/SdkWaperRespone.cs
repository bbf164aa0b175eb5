/*
 * Shaped like ResponseModel but untyped. Its data is an object, its cmd is the CmdType enum
 * brought in from DevConfigEnum, and it adds an int Handle.
 */
using static Client.IXTATEC.DeviceConf.DevConfigEnum;

namespace Client.IXTATEC.DeviceConf.Model
{
    public class SdkWaperRespone
    {
        public string method { get; set; }

        public int code { get; set; }

        public string message { get; set; }

        public object data { get; set; }

        public CmdType cmd { get; set; }

        public int Handle { get; set; }
    }

}
