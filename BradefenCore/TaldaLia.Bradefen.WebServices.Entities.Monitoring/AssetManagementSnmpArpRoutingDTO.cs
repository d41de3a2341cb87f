namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpRoutingDTO
    {
        public string Gateway { get; set; }

        public bool IsActive { get; set; }

        public string RoutingDestination { get; set; }

        public string RoutingMetric { get; set; }

        public string RoutingSubnet { get; set; }
    }
}
