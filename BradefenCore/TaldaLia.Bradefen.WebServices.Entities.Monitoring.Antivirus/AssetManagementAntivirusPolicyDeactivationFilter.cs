using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AssetManagementAntivirusPolicyDeactivationFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public List<int> I3Ds { get; set; }
    }
}
