namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AssetManagementDNSZoneFilter
    {
        public int AssetManagementDnsServerId { get; set; }
    }
}
