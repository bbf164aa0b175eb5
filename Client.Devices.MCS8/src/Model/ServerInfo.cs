/*
 * Declares ServerInfo as an empty class with no members.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class ServerInfo
    {
    }
}
