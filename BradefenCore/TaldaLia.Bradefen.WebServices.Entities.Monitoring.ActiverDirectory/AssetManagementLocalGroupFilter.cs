using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementLocalGroupFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public List<int> NotContainsI3Ds { get; set; }
    }
}
