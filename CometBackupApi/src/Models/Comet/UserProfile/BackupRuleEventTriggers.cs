namespace CometBackupApi.Models.Comet.UserProfile
{
    public class BackupRuleEventTriggers
    {
    }
}
