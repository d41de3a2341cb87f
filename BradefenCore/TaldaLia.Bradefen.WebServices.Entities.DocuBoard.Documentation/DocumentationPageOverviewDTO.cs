namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageOverviewDTO
    {
        public bool IsDeleted { get; set; }
    }
}
