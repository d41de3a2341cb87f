namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AssetManagementDeviceConfigurationGroupDTO
    {
    }
}
