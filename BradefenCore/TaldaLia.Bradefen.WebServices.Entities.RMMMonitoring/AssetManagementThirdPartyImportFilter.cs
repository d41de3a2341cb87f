using System.Collections.Generic;
using Bradefen.Host.RestRequests;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AssetManagementThirdPartyImportFilter
    {
        public List<GetAssetManagementDeviceByIdentifierRequest> DeviceI3Ds { get; set; }
    }
}
