namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementVirtualLunsRequestDTO
    {
        public AssetManagementVirtualLunsFilter Filter { get; set; }
    }
}
