namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class AssetManagementDalrotiaHasDalrotiaDTO
    {
        public int DeviceI3D { get; set; }
    }
}
