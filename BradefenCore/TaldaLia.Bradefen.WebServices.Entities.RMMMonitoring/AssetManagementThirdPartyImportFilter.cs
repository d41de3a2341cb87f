using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AssetManagementThirdPartyImportFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
