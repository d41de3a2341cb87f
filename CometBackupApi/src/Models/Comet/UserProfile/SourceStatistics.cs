using CometBackupApi.Models.Comet;

namespace CometBackupApi.Models.Comet.UserProfile
{
    public class SourceStatistics
    {
        public BackupJobDetail LastBackupJob { get; set; }
    }
}
