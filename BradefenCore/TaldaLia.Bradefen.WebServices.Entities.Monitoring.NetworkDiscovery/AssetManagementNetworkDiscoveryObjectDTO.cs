using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery
{
    public class AssetManagementNetworkDiscoveryObjectDTO
    {
        public int CustomerI3D { get; set; }

        public string CustomName { get; set; }

        public string CustomType { get; set; }

        public string Domain { get; set; }

        public DateTime? FirstFoundAt { get; set; }

        public DateTime? FoundAt { get; set; }

        public string HostName { get; set; }

        public int I3D { get; set; }

        public string IPv4Address { get; set; }

        public string MacAddress { get; set; }

        public string Note { get; set; }

        public string Vendor { get; set; }

        public int? CustomerSiteI3D { get; set; }
    }
}
