using System.Collections.Generic;
using Bradefen.Host.RestRequests;

namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class RequestedBackupInstallationFilter
    {
        public List<GetAssetManagementDeviceByIdentifierRequest> DeviceI3Ds { get; set; }
    }
}
