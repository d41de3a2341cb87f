using DocuBoard.Common.Enums;

namespace DocuBoard.Inventory.Interfaces
{
    /// <summary>
    /// Text translations the inventory module shows; the host program supplies them.
    /// </summary>
    public interface IBradefenLocalization
    {
        /// <summary>
        /// Returns the translation of <paramref name="key"/>, or <paramref name="defaultText"/> when there is none.
        /// </summary>
        string GetLocalizedString(string key, string defaultText);

        string GetDefaultLocalizedString(DefaultLocalizedStrings defaultString);
    }
}
