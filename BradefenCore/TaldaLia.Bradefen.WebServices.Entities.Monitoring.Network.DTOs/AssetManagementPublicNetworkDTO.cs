using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementPublicNetworkDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string Description { get; set; }

        public string LowerIP { get; set; }

        public string Name { get; set; }

        public string NetworkID { get; set; }

        public string SubnetMask { get; set; }

        public string UpperIP { get; set; }

        public List<AssetManagementPublicNetworkDTO> ObjectToList()
        {
            return new List<AssetManagementPublicNetworkDTO> { this };
        }

        public List<AssetManagementPublicNetworkIPDTO> NetworkIPs { get; set; }
    }
}
