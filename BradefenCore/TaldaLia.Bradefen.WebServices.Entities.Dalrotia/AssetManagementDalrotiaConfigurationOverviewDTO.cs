namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class AssetManagementDalrotiaConfigurationOverviewDTO
    {
        public int DeviceI3D { get; set; }
    }
}
