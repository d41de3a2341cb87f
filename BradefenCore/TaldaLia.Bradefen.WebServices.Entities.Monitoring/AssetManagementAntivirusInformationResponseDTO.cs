namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementAntivirusInformationResponseDTO
    {
        public object Result { get; set; }
    }
}
