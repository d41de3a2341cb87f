namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerFilter
    {
    }
}
