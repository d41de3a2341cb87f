namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AssetManagementDNSStatisticFilter
    {
        public int AssetManagementDnsServerId { get; set; }
    }
}
