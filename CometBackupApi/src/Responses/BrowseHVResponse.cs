using System.Collections.Generic;
using CometBackupApi.Models.Comet.UserProfile;

namespace CometBackupApi.Responses
{
    public class BrowseHVResponse : CometApiResponseMessage
    {
        public List<HyperVMachineInfo> VirtualMachines { get; set; }
    }
}
