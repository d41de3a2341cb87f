namespace CometBackupApi.Models.Comet
{
    public class BackupJobAdvancedOptions
    {
    }
}
