using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class UserProfileConfig
    {
        public Dictionary<string, BackupRuleConfig> BackupRules { get; set; }
    }
}
