using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SaveAssetManagementDeviceRequest
    {
        public object assetManagementDeviceDto { get; set; }

        public AssetManagementDeviceDTO Device { get; set; }
    }
}
