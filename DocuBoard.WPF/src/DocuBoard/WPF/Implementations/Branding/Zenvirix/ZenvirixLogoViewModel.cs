using System;
using Caliburn.Micro;

namespace DocuBoard.WPF.Implementations.Branding.Zenvirix
{
    /// <summary>
    /// The product's own logo, shown when no company logo is to be used.
    /// </summary>
    public class ZenvirixLogoViewModel : Screen
    {
        public Uri ProductIcon => ProductBrandingConfig.ProductBranding.ProductIcon;
    }
}
