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
        WebAccountAccessNotAllowed,

        /// <summary>
        /// No height was given for the unit fields of a rack
        /// </summary>
        NoHeightForUnitFields
    }
}
