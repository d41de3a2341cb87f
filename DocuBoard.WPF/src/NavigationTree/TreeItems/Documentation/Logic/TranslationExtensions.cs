using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    internal static class TranslationExtensions
    {
        /// <summary>
        /// The caption of the documentation's error messages.
        /// </summary>
        public static string GetTranslation(this object source) => LocalizedStrings.General_Fehler;
    }
}
