using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Helper
{
    /// <summary>
    /// Converts stored image bytes to an image and back (PNG), through Zenvirix.Controls.Helper.ImageHelper.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Null or empty bytes give null.
        /// </summary>
        public static BitmapImage ToImage(byte[] bytes) => (BitmapImage)Zenvirix.Controls.Helper.ImageHelper.ByteToImageSource(bytes);

        public static byte[] ImageToByte(BitmapImage image) => Zenvirix.Controls.Helper.ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), image);
    }
}
