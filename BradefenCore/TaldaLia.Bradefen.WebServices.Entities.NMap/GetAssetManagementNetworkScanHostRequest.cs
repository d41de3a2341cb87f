namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class GetAssetManagementNetworkScanHostRequest
    {
        public AssetManagementNetworkScanHostFilter AssetManagementNetworkScanHostFilter { get; set; }

        public string Ticket { get; set; }
    }
}
