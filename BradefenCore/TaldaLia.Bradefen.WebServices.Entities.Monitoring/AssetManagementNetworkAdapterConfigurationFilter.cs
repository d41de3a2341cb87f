using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementNetworkAdapterConfigurationFilter
    {
        public List<int> Filter { get; set; }

        public object Ids { get; set; }

        public object Mode { get; set; }

        public List<int> NetworkAdapterI3Ds { get; set; }
    }
}
