namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpRoutingDTO
    {
        public object Gateway { get; set; }

        public bool IsActive { get; set; }

        public string RoutingDestination { get; set; }

        public object RoutingMetric { get; set; }

        public object RoutingSubnet { get; set; }
    }
}
