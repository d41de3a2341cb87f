using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistUpdateCustomerMappingsFilter
    {
        public List<int> RefreshForChecklistI3Ds { get; set; }
    }
}
