using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs
{
    public class AssetManagementVLanDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int? CustomerAssignmentI3D { get; set; }

        public string Description { get; set; }

        public string LowerIP { get; set; }

        public string Name { get; set; }

        public string SubnetMask { get; set; }

        public string UpperIP { get; set; }

        public string VlanID { get; set; }

        public List<AssetManagementVLanDTO> ObjectToList()
        {
            return new List<AssetManagementVLanDTO> { this };
        }

        public List<AssetManagementVLanIPDTO> VLanIPs { get; set; }
    }
}
