/*
 * Old and new password for the current user, sent as the JSON body of a password change request.
 */
namespace PassMan.Client
{
    public class ChangePasswordArguments
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
