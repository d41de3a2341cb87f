/*
 * WPF value converter that turns a TemplateTypes value into a new NewDeviceItemTemplate with a
 * German display name and an icon. It supports only one-way conversion: null maps to null, the
 * four known types map to templates, and anything else throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Bradefen.Controls.Resources;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice;

public class TemplateTypeToNewDeviceItemTemplateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }
        // The cast unboxes the value, so a value of an unrelated type, such as a string, throws
        // InvalidCastException rather than reaching default.
        switch ((TemplateTypes)value)
        {
            case TemplateTypes.Building:
                // Each call builds a new template and a new BitmapImage, so two conversions of the
                // same type give distinct objects that are not equal by reference.
                return new NewDeviceItemTemplate()
                {
                    Type = TemplateTypes.Building,
                    DisplayName = "Gebäude",
                    Icon = new BitmapImage(ResourceLinks.Home),
                };
            case TemplateTypes.Level:
                return new NewDeviceItemTemplate()
                {
                    Type = TemplateTypes.Level,
                    DisplayName = "Stockwerk",
                    Icon = new BitmapImage(ResourceLinks.Separator),
                };
            case TemplateTypes.Room:
                return new NewDeviceItemTemplate()
                {
                    Type = TemplateTypes.Room,
                    DisplayName = "Raum",
                    Icon = new BitmapImage(ResourceLinks.HighlightActiveElements),
                };
            case TemplateTypes.ServerRack:
                return new NewDeviceItemTemplate()
                {
                    Type = TemplateTypes.ServerRack,
                    DisplayName = "Serverrack",
                    Icon = new BitmapImage(ResourceLinks.DataBase),
                };
            // An undefined numeric value cast to TemplateTypes ends here and throws instead of
            // returning null.
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Converting back always throws, so a binding that uses this converter cannot write a
        // template back to its source.
        throw new NotSupportedException();
    }
}
