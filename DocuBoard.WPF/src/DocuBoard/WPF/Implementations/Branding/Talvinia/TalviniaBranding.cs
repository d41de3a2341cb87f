using DocuBoard.WPF.Implementations.Branding.Zenvirix;

namespace DocuBoard.WPF.Implementations.Branding.Talvinia
{
    /// <summary>
    /// The Talvinia branding. Its own texts, icon and logo are not in the repository, so it shows the
    /// Zenvirix ones; ProductBrandingConfig.Branding selects Zenvirix in this build.
    /// </summary>
    public class TalviniaBranding : ZenvirixBranding
    {
    }
}
