using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CometBackupApi.Models.Comet.UserProfile
{
    public class BackupRuleConfig : BackupJobAdvancedOptions
    {
        public string Description { get; set; }

        public string Source { get; set; }

        public string Destination { get; set; }

        public int CreateTime { get; set; }

        public int ModifyTime { get; set; }

        public List<string> PreExec { get; set; }

        public List<string> ThawExec { get; set; }

        public List<string> PostExec { get; set; }

        public BackupRuleEventTriggers EventTriggers { get; set; }

        public ObservableCollection<ScheduleConfig> Schedules { get; set; }
    }
}
