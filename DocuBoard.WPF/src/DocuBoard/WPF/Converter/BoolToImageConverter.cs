/*
 * Maps a nullable bool to one of two images: null gives no image, false gives FalseImage and true
 * gives TrueImage. Both images can be replaced from XAML, since the converter is also a markup
 * extension.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
    public class BoolToImageConverter : MarkupExtension, IValueConverter
    {
        public sealed override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws InvalidCastException for a value that is neither a bool nor null.
            var val = (bool?) value;
            if (!val.HasValue)
            {
                return null;
            }

            if (!val.Value)
            {
                return FalseImage;
            }

            return TrueImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Property initializers run per converter instance, so each instance builds its own
        /// default bitmaps from resource URIs.
        /// </summary>
        public virtual System.Windows.Media.ImageSource TrueImage { get; set; } =
            new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Icon_Freigeben);

        public virtual System.Windows.Media.ImageSource FalseImage { get; set; } =
            new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Icon_Ablehnen);
    }
}
