/*
 * Chooses an icon for a MonServiceMode from its site id and device category, testing them in a
 * fixed order so the first match wins.
 */
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class ServiceModeInheritanceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a MonServiceMode, null included, gives an empty string instead
            // of an image.
            var serviceMode = value as MonServiceMode;

            if (serviceMode == null)
                return string.Empty;

            // Site is checked before category, so a mode with no site id shows the customer icon
            // even when it has a category.
            if (serviceMode.CustomerSiteI3D == null)
                return new BitmapImage(ResourceLinks.Customer);

            if (serviceMode.DeviceCategory == null)
                return new BitmapImage(ResourceLinks.Site32);

            if (serviceMode.DeviceCategory == ChecklistVirtualObjectKind.Server)
                return new BitmapImage(ResourceLinks.Linux);

            if (serviceMode.DeviceCategory == ChecklistVirtualObjectKind.Mac)
                return new BitmapImage(ResourceLinks.Mac);

            return new BitmapImage(ResourceLinks.Windows);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
