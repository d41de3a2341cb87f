using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListToAppGroupAssignmentFilter
    {
        public List<int> AppGroupCustomerListI3Ds { get; set; }
    }
}
