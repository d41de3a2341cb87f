namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class GetAssetManagementNetworkScanPortRequest
    {
        public object AssetManagementNetworkScanPortFilter { get; set; }

        public string Ticket { get; set; }
    }
}
