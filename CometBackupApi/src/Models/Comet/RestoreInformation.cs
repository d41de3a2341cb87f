using System.Collections.Generic;

namespace CometBackupApi.Models.Comet
{
    public class RestoreInformation
    {
        public string LiveConnectionGuid { get; set; }

        public string ProtectedItemGuid { get; set; }

        public string DestinationGuid { get; set; }

        public string SnapshotId { get; set; }

        public List<string> Paths { get; set; }

        public RestoreJobAdvancedOptions RestoreJobAdvancedOptions { get; set; }
    }
}
