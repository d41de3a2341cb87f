namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class BackupRuleConfig
    {
        public object Schedules { get; set; }
    }
}
