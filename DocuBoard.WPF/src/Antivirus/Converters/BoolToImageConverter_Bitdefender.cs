/*
 * Fixes the true and false images of the base bool-to-image converter to the enabled and disabled
 * logos. The overrides are sealed, so subclasses cannot replace them, but the setters still allow
 * changes per instance.
 */
using System.Windows.Media;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
namespace DocuBoard.WPF.Views.Antivirus.Converters;

public class BoolToImageConverter_Bitdefender : BoolToImageConverter
{
    public override sealed ImageSource FalseImage { get; set; } = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.BitdefenderLogoDisabled);
    public override sealed ImageSource TrueImage  { get; set; } = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.BitdefenderLogo);
}
