namespace DocuBoard.WPF.Properties
{
    /// <summary>
    /// Texts of DocuBoard.WPF.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Suffix of the name of a copied job or assignment.
        /// </summary>
        public const string Copy = " - Kopie";
    }
}
