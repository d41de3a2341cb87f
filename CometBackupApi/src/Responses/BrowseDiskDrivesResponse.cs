using System.Collections.Generic;
using CometBackupApi.Models.Comet;

namespace CometBackupApi.Responses
{
    public class BrowseDiskDrivesResponse : CometApiResponseMessage
    {
        public List<DiskDrive> Disks { get; set; }
    }
}
