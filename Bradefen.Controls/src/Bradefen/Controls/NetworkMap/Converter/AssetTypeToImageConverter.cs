using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Bradefen.Controls.Resources;

namespace Bradefen.Controls.NetworkMap.Converter
{
    /// <summary>
    /// Maps a device type name to its bitmap icon; types without a bitmap icon give null.
    /// </summary>
    public class AssetTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString())
            {
                case "Printer":
                    return new BitmapImage(ResourceLinks.VPrinter);
                case "Switch":
                    return new BitmapImage(ResourceLinks.VSwitch);
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
