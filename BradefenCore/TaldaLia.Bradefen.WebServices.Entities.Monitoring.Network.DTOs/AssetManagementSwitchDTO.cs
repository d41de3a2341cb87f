using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementSwitchDTO
    {
        public int? CustomerAssignmentI3D { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string Description { get; set; }

        public string FirmwareVersion { get; set; }

        public int I3D { get; set; }

        public string MacAddress { get; set; }

        public string ManagementIP { get; set; }

        public string Model { get; set; }

        public string Name { get; set; }

        public int PortCount { get; set; }

        public List<AssetManagementSwitchPortDTO> Ports { get; set; }

        public string Type { get; set; }

        public List<AssetManagementSwitchDTO> ObjectToList()
        {
            return new List<AssetManagementSwitchDTO> { this };
        }
    }
}
