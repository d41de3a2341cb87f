using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.LogicalDisk
{
    public class AssetManagementDnsServerSearchOrderFilter
    {
        public List<int> Filter { get; set; }

        public object Mode { get; set; }
    }
}
