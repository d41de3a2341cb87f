namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementHVComputerSystemRequestDTO
    {
        public int HVSystemServiceSettingId { get; set; }

        public int IdEntry { get; set; }
    }
}
