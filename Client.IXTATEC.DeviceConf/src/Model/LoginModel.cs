/*
 * Holds just one long token value and no other members.
 */
namespace Client.IXTATEC.DeviceConf.Model
{
    public class LoginModel
    {
        public long token { get; set; }
    }
}
