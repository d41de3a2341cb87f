/*
 * Identifies which branding image is meant, such as a logo, an app icon or a favicon.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.Branding
{
    public enum BrandingProperty
    {
        LogoClient,
        AppIcon,
        StartMenuTileIcon,
        LogoImage,
        Favicon
    }
}
