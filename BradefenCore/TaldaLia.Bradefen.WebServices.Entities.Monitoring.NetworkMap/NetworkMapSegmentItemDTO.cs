namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NetworkMapSegmentItemDTO : NetworkMapItemDTO
    {
        public int Cidr { get; set; }

        public string SubnetAddress { get; set; }

        public string SubnetMask { get; set; }
    }
}
