namespace TaldaLia.Bradefen.WebServices.DocuboardAdapter.Entities.Customers
{
    public class DomainDTO
    {
        public string DomainName { get; set; }
    }
}
