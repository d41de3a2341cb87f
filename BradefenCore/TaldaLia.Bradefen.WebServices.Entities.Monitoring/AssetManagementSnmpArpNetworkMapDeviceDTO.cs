using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpNetworkMapDeviceDTO
    {
        public IList<AssetManagementSnmpArpNetworkMapDeviceDTO> ConnectedSnmpArpNetworkMapDeviceDetails { get; set; }

        public string IpAddress { get; set; }

        public bool IsActive { get; set; }

        public bool IsPrinter { get; set; }

        public bool IsSwitch { get; set; }

        public string NetworkMapDescription { get; set; }

        public string NetworkMapName { get; set; }

        public IList<AssetManagementSnmpArpInterfaceIpMapDTO> SnmpArpInterfaceIpMaps { get; set; }

        public List<AssetManagementSnmpArpSegmentMapDTO> SnmpArpSegmentMaps { get; set; }
    }
}
