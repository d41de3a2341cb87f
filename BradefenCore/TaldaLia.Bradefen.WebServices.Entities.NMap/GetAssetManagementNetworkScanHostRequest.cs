namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class GetAssetManagementNetworkScanHostRequest
    {
        public object AssetManagementNetworkScanHostFilter { get; set; }

        public string Ticket { get; set; }
    }
}
