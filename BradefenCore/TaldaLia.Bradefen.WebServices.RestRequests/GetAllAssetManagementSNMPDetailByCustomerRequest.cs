using Bradefen.Interfaces.Monitoring.Nable.Assets;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class GetAllAssetManagementSNMPDetailByCustomerRequest
    {
        public AssetManagementSNMPDetailFilter Filter { get; set; }

        public AssetManagementSNMPDetailLoadInfo LoadInfo { get; set; }
    }
}
