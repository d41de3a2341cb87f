namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerPortalUpdateDTO
    {
        public static int MicrosoftWUAUpdateId { get; set; }
    }
}
