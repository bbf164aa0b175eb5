using Client.Comm;
using Client.Comm.Model;
using Client.DataPool.Model;
using Client.Devices.MCS8.LocalMedia;
using Client.Devices.Model;
using Client.SDK.Interface;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    /// <summary>
    /// Currently holds no members.
    /// </summary>
    public class ServerInfo
    {
    }
}
