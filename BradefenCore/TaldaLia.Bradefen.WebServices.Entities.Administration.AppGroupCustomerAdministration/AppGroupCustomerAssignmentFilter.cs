using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerAssignmentFilter
    {
        public List<int> AppGroupListI3Ds { get; set; }
    }
}
