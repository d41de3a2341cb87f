using System.Collections.Generic;
using Bradefen.Data.WebServices.CustomerPortal.Grid;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerPortalGridRequest
    {
        public GridRequestType GridRequestType { get; set; }

        public List<SearchCriterion> SearchCriteria { get; set; }
    }
}
