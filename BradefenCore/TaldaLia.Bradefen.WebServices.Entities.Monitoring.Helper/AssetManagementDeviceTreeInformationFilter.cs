namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementDeviceTreeInformationFilter
    {
    }
}
