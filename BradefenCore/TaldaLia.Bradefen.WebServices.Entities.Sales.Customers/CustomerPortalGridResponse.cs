using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    /// <summary>Answer of a customer portal grid request: the rows the service found.</summary>
    public class CustomerPortalGridResponse<T>
    {
        public CustomerPortalGridResult<T> ServiceResult { get; set; }
    }

    public class CustomerPortalGridResult<T>
    {
        public List<T> Rows { get; set; }
    }
}
