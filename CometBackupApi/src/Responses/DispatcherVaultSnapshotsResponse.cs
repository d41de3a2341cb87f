using System.Collections.Generic;
using CometBackupApi.Models.Comet;

namespace CometBackupApi.Responses
{
    public class DispatcherVaultSnapshotsResponse : CometApiResponseMessage
    {
        public List<VaultSnapshot> Snapshots { get; set; }
    }
}
