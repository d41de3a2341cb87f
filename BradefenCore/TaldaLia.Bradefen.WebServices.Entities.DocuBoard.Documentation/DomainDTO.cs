namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DomainDTO
    {
        public static string DomainName { get; set; }
    }
}
