using System.Globalization;

namespace Bradefen.Controls.Resources
{
    /// <summary>
    /// Switches the language of this library's texts.
    /// </summary>
    public static class CultureResources
    {
        #region Public Methods

        /// <summary>
        /// Change the culture the localized strings of this library are read in. Null returns to
        /// the current UI culture of the thread.
        /// </summary>
        /// <param name="culture">Culture to change.</param>
        public static void ChangeCulture(CultureInfo culture)
        {
            LocalizedStrings.Culture = culture;
        }

        #endregion
    }
}
