namespace TaldaLia.Bradefen.WebServices.Entities.Common.Settings
{
    public class AssetManagementDNSServerSettingFilter
    {
        public int AssetManagementDnsServerId { get; set; }
    }
}
