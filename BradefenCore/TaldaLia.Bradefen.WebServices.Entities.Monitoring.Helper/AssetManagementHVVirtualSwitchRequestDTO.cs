namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementHVVirtualSwitchRequestDTO
    {
        public int HVSystemServiceSettingId { get; set; }
    }
}
