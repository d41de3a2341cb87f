using System.Collections.Generic;
using Bradefen.Host.RestRequests;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementApplicationFilter
    {
        public List<GetAssetManagementDeviceByIdentifierRequest> DeviceI3Ds { get; set; }

        public string DisplayName { get; set; }

        public bool MsiOnly { get; set; }
    }
}
