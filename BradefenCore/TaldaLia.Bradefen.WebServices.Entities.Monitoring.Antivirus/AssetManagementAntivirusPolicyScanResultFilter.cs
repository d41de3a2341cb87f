using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AssetManagementAntivirusPolicyScanResultFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
