using System.Collections.Generic;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using CometBackupApi.Models.Comet;
using Newtonsoft.Json.Linq;

namespace CometBackupApi.Models.Comet.UserProfile
{
    /// <summary>
    /// The profile of a user account: its devices (Devices, as the server sent them), vaults
    /// (Destinations), protected items (Sources) and backup rules, each keyed by its id.
    /// </summary>
    public class UserProfileConfig
    {
        public string Username { get; set; }

        public string PolicyID { get; set; }

        public UserPolicy Policy { get; set; }

        public Dictionary<string, JObject> Devices { get; set; }

        public Dictionary<string, DestinationConfig> Destinations { get; set; }

        public Dictionary<string, SourceConfig> Sources { get; set; }

        public Dictionary<string, BackupRuleConfig> BackupRules { get; set; }
    }
}
