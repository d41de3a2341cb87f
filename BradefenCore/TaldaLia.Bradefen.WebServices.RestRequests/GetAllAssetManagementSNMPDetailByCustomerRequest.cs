namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class GetAllAssetManagementSNMPDetailByCustomerRequest
    {
        public object Filter { get; set; }

        public AssetManagementSNMPDetailLoadInfo LoadInfo { get; set; }
    }
}
