using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementPublicNetworkDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO
    {
        public int? CustomerSiteI3D { get; set; }

        public List<AssetManagementPublicNetworkDTO> ObjectToList()
        {
            return new List<AssetManagementPublicNetworkDTO> { this };
        }

        public List<AssetManagementPublicNetworkIPDTO> NetworkIPs { get; set; }
    }
}
