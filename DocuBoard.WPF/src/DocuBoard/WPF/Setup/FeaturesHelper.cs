using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Links of the program's modules.
    /// </summary>
    public static class FeaturesHelper
    {
        /// <summary>
        /// The product's knowledge base, opened by the modules' help button.
        /// </summary>
        public static string DocsUrl => LocalizedStrings.HttpBradefencoukb;
    }
}
