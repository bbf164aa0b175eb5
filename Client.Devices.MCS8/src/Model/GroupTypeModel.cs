/*
 * Pairs a group id with its integer group type.
 */
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.MCS8.LocalMedia;
using System.Drawing.Imaging;

namespace Client.Devices.MCS8.Model
{
    public class GroupTypeModel
    {
        public int groupType { get; set; }
        public int groupId { get; set; }
    }
}
