/*
 * Decodes a template tree item's front image bytes into a BitmapImage. It returns null when the
 * value is not a template item or the template has no image.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Views.ServerRack.EditView.Tree;

namespace DocuBoard.WPF.Views.ServerRack.EditView.Converter
{
    public class TemplateImageByteToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ServerRackTemplateTreeItemViewModel template)
            {
                BitmapImage imageSrc = new BitmapImage();

                if (template.Template.Image != null)
                {
                    MemoryStream stream = new MemoryStream(template.Template.Image);

                    // StreamSource has to be set between BeginInit and EndInit. No CacheOption is
                    // set, so the default applies, and the memory stream is never disposed.
                    imageSrc.BeginInit();

                    imageSrc.StreamSource = stream;
                    imageSrc.EndInit();

                    return imageSrc;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back returns null instead of throwing, so a two-way binding gets no value
            // back.
            return null;
        }
    }
}
