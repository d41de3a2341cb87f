namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerPortalGridRequest
    {
        public object GridRequestType { get; set; }

        public object SearchCriteria { get; set; }
    }
}
