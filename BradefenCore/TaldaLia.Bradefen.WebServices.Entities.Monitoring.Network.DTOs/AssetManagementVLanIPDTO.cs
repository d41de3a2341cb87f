using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementVLanIPDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO
    {
        public AssetManagementDeviceDTO Device { get; set; }

        public AssetManagementNetworkDiscoveryObjectDTO DiscoveryObject { get; set; }

        public AssetManagementNetworkDeviceDTO NetworkDevice { get; set; }

        public string PrivateIPAddress { get; set; }

        public string PublicIPAddress { get; set; }

        public AssetManagementSNMPDetailDTO SnmpDevice { get; set; }

        public AssetManagementSwitchDTO SwitchDevice { get; set; }

        public int VLanI3D { get; set; }
    }
}
