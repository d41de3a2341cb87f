namespace Bradefen.Interfaces.DocuBoard.Documentation
{
    /// <summary>
    /// Stored values of the documentation table styles.
    /// </summary>
    public static class DocumentationConstants
    {
        /// <summary>
        /// Table header mode: the header is shown on the first page.
        /// </summary>
        public const string OnFirstPage = "OnFirstPage";
    }
}
