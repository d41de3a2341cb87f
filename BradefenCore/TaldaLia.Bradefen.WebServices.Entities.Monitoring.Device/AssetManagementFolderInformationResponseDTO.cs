namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementFolderInformationResponseDTO
    {
        public object Result { get; set; }
    }
}
