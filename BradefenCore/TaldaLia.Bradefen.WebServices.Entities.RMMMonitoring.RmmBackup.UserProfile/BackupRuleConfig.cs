using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class BackupRuleConfig
    {
        public List<ScheduleConfig> Schedules { get; set; }
    }
}
