using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class CustomerSiteSpecialDeviceSNMPConfigurationsFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public object I3Ds { get; set; }
    }
}
