using DocuBoard.WPF.Implementations.Branding;

namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// Texts shared by the message boxes: their title is the product's title.
    /// </summary>
    public static class DX
    {
        public static string MessageBoxTitle => ProductBrandingConfig.Title;
    }
}
