using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AddAndUpdateAssetManagementNetworkScanPortRequest
    {
        public List<AssetManagementNetworkScanPortDTO> ServerList { get; set; }

        public string Ticket { get; set; }
    }
}
