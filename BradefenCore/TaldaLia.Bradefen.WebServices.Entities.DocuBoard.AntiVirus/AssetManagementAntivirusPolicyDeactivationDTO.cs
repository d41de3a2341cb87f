using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyDeactivationDTO
    {
        public int DeviceI3D { get; set; }

        public DateTime EndTime { get; set; }

        public int I3D { get; set; }

        public string Reason { get; set; }

        public DateTime StartTime { get; set; }

        public List<AssetManagementAntivirusPolicyDeactivationDTO> ObjectToList()
        {
            return new List<AssetManagementAntivirusPolicyDeactivationDTO> { this };
        }
    }
}
