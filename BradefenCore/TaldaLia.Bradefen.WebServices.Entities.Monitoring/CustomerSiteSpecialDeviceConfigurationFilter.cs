using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class CustomerSiteSpecialDeviceConfigurationFilter
    {
        public List<int> CustomerI3Ds { get; set; }
    }
}
