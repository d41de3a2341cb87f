/*
 * Converts a URI into a BitmapImage so XAML can supply an ImageSource inline. The URI comes either
 * from the constructor argument or from the ImageUri property.
 */
using System;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Resources
{
    [MarkupExtensionReturnType(typeof(ImageSource))]
    public class ResourceLinkExtension : MarkupExtension
    {
        public ResourceLinkExtension()
        {
        }

        public ResourceLinkExtension(Uri imageUri)
        {
            ImageUri = imageUri;
        }

        [ConstructorArgument("ImageUri")] public Uri ImageUri { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each evaluation builds a new BitmapImage from whatever ImageUri holds at that
            // moment.
            return CreateImage(ImageUri);
        }

        private ImageSource CreateImage(Uri uri)
        {
            BitmapImage image = new BitmapImage(uri);

            return image;
        }
    }
}
