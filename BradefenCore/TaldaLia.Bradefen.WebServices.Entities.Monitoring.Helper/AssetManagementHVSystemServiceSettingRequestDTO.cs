namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementHVSystemServiceSettingRequestDTO
    {
        public int HVSystemServiceId { get; set; }
    }
}
