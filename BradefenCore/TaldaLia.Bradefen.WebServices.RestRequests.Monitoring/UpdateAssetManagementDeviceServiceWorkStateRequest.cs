namespace TaldaLia.Bradefen.WebServices.RestRequests.Monitoring
{
    public class UpdateAssetManagementDeviceServiceWorkStateRequest
    {
    }
}
