namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public class AssetManagementUSBDeviceCollectionDTO
    {
    }
}
