namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public enum DocumentationPageParentType
    {
        Customer,
        // A sub page: saved as DocumentationPage, read as Documentation by the customer tree and as 7600090 by the template tree.
        Documentation = DocumentationPage,
        DocumentationPage = 7600090
    }
}
