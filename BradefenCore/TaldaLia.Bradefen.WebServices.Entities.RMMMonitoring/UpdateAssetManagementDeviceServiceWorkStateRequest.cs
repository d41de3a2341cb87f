namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class UpdateAssetManagementDeviceServiceWorkStateRequest
    {
    }
}
