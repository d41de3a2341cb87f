namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementInventoryInformationDTO
    {
    }
}
