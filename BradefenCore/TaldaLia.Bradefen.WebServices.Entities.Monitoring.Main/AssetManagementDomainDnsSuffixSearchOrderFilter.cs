using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Main
{
    public class AssetManagementDomainDnsSuffixSearchOrderFilter
    {
        public List<int> Filter { get; set; }

        public object Mode { get; set; }
    }
}
