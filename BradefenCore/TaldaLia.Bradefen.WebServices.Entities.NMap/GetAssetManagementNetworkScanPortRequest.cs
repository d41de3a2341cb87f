namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class GetAssetManagementNetworkScanPortRequest
    {
        public AssetManagementNetworkScanPortFilter AssetManagementNetworkScanPortFilter { get; set; }

        public string Ticket { get; set; }
    }
}
