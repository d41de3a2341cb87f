/*
 * Maps a bool connection state to an online image for true and an offline image for false by
 * giving the base converter fixed, sealed image properties.
 */
using System.Windows.Media;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Antivirus.Converters;

public class BoolToImageConverter_ConnectionState : BoolToImageConverter
{
    public override sealed ImageSource FalseImage { get; set; } = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.OfflineRed);
    public override sealed ImageSource TrueImage  { get; set; } = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.OnlineGreen);
}
