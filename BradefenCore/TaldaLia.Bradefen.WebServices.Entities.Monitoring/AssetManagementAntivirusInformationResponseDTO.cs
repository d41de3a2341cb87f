namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementAntivirusInformationResponseDTO
    {
        public System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementAntivirusInformationDTO> Result { get; set; }
    }
}
