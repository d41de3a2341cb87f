using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
