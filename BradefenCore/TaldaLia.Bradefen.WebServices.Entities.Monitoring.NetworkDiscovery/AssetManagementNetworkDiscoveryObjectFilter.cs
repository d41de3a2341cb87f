using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery
{
    public class AssetManagementNetworkDiscoveryObjectFilter
    {
        public object CustomerI3Ds { get; set; }

        public List<int> I3Ds { get; set; }
    }
}
