using System.Windows.Media.Imaging;
using Zenvirix.Controls.Helper;

namespace Zenvirix.Controls.Extensions
{
    /// <summary>
    /// Storing images as bytes.
    /// </summary>
    public static class BitmapImageExtensions
    {
        /// <summary>
        /// Encodes the image as PNG; a null image gives null.
        /// </summary>
        /// <param name="bitmapImage">The image.</param>
        /// <returns>The PNG bytes, or null.</returns>
        public static byte[] ImageToByte(this BitmapImage bitmapImage)
        {
            return ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), bitmapImage);
        }
    }
}
