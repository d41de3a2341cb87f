using DocuBoard.WPF.Implementations.Branding.Zenvirix;

namespace DocuBoard.WPF.Implementations.Branding.Dalrotia
{
    /// <summary>
    /// The Dalrotia branding. Its own texts, icon and logo are not in the repository, so it shows the
    /// Zenvirix ones; ProductBrandingConfig.Branding selects Zenvirix in this build.
    /// </summary>
    public class DalrotiaBranding : ZenvirixBranding
    {
    }
}
