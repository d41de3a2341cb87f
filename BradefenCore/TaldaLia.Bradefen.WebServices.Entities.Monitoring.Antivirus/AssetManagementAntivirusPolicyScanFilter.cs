using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AssetManagementAntivirusPolicyScanFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
