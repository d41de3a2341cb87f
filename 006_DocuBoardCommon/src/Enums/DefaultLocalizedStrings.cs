namespace DocuBoard.Common.Enums
{
    /// <summary>
    /// Specifies the default localized string results
    /// </summary>
    public enum DefaultLocalizedStrings
    {
        /// <summary>
        /// The web account access not allowed
        /// </summary>
        WebAccountAccessNotAllowed
    }
}
