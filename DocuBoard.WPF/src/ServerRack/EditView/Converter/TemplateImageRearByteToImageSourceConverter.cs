/*
 * Decodes a template tree item's rear image bytes into a BitmapImage. It returns null when the
 * value is not a template item or the template has no rear image.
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
    public class TemplateImageRearByteToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ServerRackTemplateTreeItemViewModel template)
            {
                BitmapImage imageSrc = new BitmapImage();

                if (template.Template.ImageRear != null)
                {
                    MemoryStream stream = new MemoryStream(template.Template.ImageRear);

                    // StreamSource has to be set between BeginInit and EndInit. With no
                    // CacheOption set, the default applies and the memory stream is left
                    // undisposed.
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
            // Unlike Convert, converting back throws, so this converter suits only one-way
            // bindings.
            throw new NotImplementedException();
        }
    }
}
