namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public enum DocumentationPageParentType
    {
        Customer,
        Documentation,
        DocumentationPage
    }
}
