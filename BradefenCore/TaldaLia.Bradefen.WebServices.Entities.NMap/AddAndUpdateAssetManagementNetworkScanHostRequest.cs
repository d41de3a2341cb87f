using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AddAndUpdateAssetManagementNetworkScanHostRequest
    {
        public List<AssetManagementNetworkScanHostDTO> ServerList { get; set; }

        public string Ticket { get; set; }
    }
}
