namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementHVSwitchPortRequestDTO
    {
        public int HVVirtualSwitchId { get; set; }
    }
}
