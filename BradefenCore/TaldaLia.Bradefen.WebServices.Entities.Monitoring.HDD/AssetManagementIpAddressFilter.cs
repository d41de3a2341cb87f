using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.HDD
{
    public class AssetManagementIpAddressFilter
    {
        public List<int> Filter { get; set; }

        public object Mode { get; set; }
    }
}
