using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zenvirix.Controls.Helper
{
    /// <summary>
    /// Converts stored image bytes to image sources and back.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Reads an image from its stored bytes. Null or empty bytes give null.
        /// </summary>
        /// <param name="bytes">The encoded image.</param>
        /// <returns>The loaded, frozen image, or null.</returns>
        public static ImageSource ByteToImageSource(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            var image = new BitmapImage();
            using (var stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }

            image.Freeze();
            return image;
        }

        /// <summary>
        /// Encodes the image with the given encoder. A null image, or one that is no bitmap,
        /// gives null.
        /// </summary>
        /// <param name="encoder">The encoder that decides the format.</param>
        /// <param name="imageSource">The image.</param>
        /// <returns>The encoded bytes, or null.</returns>
        public static byte[] ImageSourceToBytes(BitmapEncoder encoder, ImageSource imageSource)
        {
            if (!(imageSource is BitmapSource bitmapSource))
                return null;

            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
