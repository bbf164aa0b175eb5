/*
 * Describes one control command to a device: control type, integer parameter, untyped extra, and
 * the server type, device number and credentials used to send it.
 */
using Client.Comm;

namespace Client.Comm.Model
{
    public class SendCtrlModel
    {
        public VideoEnum.CtrlType bCtrlType { get; set; }

        public object Ex { get; set; }

        public int nParam { get; set; }

        public string Password { get; set; }

        public string ServerType { get; set; }

        public string szDevIDNO { get; set; }

        public string UserName { get; set; }
    }
}
