using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class DeleteAssetManagementNetworkScanPortRequest
    {
        public List<int> DeleteKeys { get; set; }

        public string Ticket { get; set; }
    }
}
