using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementSwitchPortDTO
    {
        public AssetManagementDeviceDTO Device { get; set; }

        public AssetManagementVLanDTO HybridPortBasedVlan { get; set; }

        public int I3D { get; set; }

        public AssetManagementNetworkDeviceDTO NetworkDevice { get; set; }

        public string PortEncoding { get; set; }

        public int PortID { get; set; }

        public AssetManagementSNMPDetailDTO SnmpDevice { get; set; }

        public AssetManagementSwitchDTO SwitchDevice { get; set; }

        public int SwitchI3D { get; set; }

        public SwitchPortSettings Type { get; set; }

        public List<AssetManagementVLanDTO> VLans { get; set; }
    }
}
