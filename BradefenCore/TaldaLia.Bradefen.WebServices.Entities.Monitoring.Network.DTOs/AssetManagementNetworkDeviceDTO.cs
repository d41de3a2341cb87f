using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementNetworkDeviceDTO
    {
        public int? CustomerAssignmentI3D { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string Description { get; set; }

        public string DeviceKind { get; set; }

        public int I3D { get; set; }

        public List<string> IPAddresses { get; set; }

        public string MacAddress { get; set; }

        public string Name { get; set; }

        public List<AssetManagementVLanDTO> VLans { get; set; }

        public List<AssetManagementNetworkDeviceDTO> ObjectToList()
        {
            return new List<AssetManagementNetworkDeviceDTO> { this };
        }
    }
}
