namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class UserProfileConfig
    {
        public object BackupRules { get; set; }
    }
}
