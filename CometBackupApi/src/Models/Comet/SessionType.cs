namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// Admin sessions configure users, policies and jobs; User sessions work on one user account.
    /// </summary>
    public enum SessionType
    {
        Admin,
        User
    }
}
