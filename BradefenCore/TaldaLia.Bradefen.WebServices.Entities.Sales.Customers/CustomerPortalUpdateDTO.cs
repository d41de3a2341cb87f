namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerPortalUpdateDTO
    {
        public int MicrosoftWUAUpdateId { get; set; }
    }
}
