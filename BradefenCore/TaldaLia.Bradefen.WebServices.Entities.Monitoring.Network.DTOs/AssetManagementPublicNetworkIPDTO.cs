using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementPublicNetworkIPDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO
    {
        public string Comment { get; set; }

        public CustomerPreviewDTO Customer { get; set; }

        public AssetManagementDeviceDTO Device { get; set; }

        public AssetManagementNetworkDiscoveryObjectDTO DiscoveryObject { get; set; }

        public string IPAddress { get; set; }

        public AssetManagementNetworkDeviceDTO NetworkDevice { get; set; }

        public int PublicNetworkI3D { get; set; }

        public AssetManagementSNMPDetailDTO SnmpDevice { get; set; }

        public AssetManagementSwitchDTO SwitchDevice { get; set; }
    }
}
