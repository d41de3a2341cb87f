using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementPublicNetworkIPFilter
    {
        public bool LoadAllInformation { get; set; }

        public List<int> PublicNetworkI3Ds { get; set; }
    }
}
