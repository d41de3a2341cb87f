/*
 * Chooses how an image in a grid column stretches: it decodes the image bytes and shrinks the
 * image to fit only when its width exceeds the column width, otherwise showing it at natural size.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ImageAndColumnWidthToStretchConverter : IMultiValueConverter
    {
        #region methods

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects the column width as a double first and the image as a byte array second;
            // anything else returns UnsetValue, so the binding uses its fallback.
            if (!(values[0] is double) || !(values[1] is byte[]))
            {
                return DependencyProperty.UnsetValue;
            }

            var width = (double)values[0];
            var imageData = (byte[])values[1];

            // The image is decoded anew on every conversion, and bytes that fail to decode give
            // Uniform.
            var image = CreateImage(imageData);
            if (image == null)
            {
                return Stretch.Uniform;
            }
            
            if (image.Width > width)
            {
                return Stretch.Uniform;
            }
            
            return Stretch.None;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] {DependencyProperty.UnsetValue};
        }

        private ImageSource CreateImage(byte[] imageData)
        {
            try
            {
                var bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.StreamSource = new MemoryStream(imageData);
                bmp.EndInit();
                return bmp;
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
