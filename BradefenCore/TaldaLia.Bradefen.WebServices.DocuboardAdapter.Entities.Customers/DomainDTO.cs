namespace TaldaLia.Bradefen.WebServices.DocuboardAdapter.Entities.Customers
{
    public class DomainDTO
    {
        public static string DomainName { get; set; }
    }
}
