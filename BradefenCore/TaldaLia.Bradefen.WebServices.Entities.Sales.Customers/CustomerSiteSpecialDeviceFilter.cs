using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerSiteSpecialDeviceFilter
    {
        public List<int> CustomerSiteI3Ds { get; set; }

        public List<int> DeviceI3Ds { get; set; }

        public bool IncludeDefaultCustomerSite { get; set; }
    }
}
