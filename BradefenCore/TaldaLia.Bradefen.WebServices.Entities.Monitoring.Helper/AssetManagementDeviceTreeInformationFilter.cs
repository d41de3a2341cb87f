using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementDeviceTreeInformationFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public object CustomerSiteI3Ds { get; set; }

        public List<int> I3Ds { get; set; }
    }
}
