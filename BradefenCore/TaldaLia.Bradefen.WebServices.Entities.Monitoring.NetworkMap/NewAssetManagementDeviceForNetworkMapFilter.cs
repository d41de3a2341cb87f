namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NewAssetManagementDeviceForNetworkMapFilter
    {
    }
}
