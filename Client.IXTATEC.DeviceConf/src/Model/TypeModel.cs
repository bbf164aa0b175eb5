/*
 * Holds a single int cmd and no other members.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class TypeModel
    {
        public int cmd { get; set; }
    }
}
