/*
 * Carries a password change: user name, old password and new password.
 */
namespace Client.Comm.Model
{
    public class UpdatePass
    {
        public string UserName { get; set; }

        public string oldPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
