using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Converts stored image bytes to an image and back (PNG), through Zenvirix.Controls.Helper.ImageHelper.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Null or empty bytes give null.
        /// </summary>
        public static BitmapImage ToImage(this byte[] bytes) => (BitmapImage)Zenvirix.Controls.Helper.ImageHelper.ByteToImageSource(bytes);

        public static byte[] ImageToByte(BitmapSource image) => Zenvirix.Controls.Helper.ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), image);

        public static System.Windows.Media.ImageSource ByteToImageSource(byte[] bytes) => Zenvirix.Controls.Helper.ImageHelper.ByteToImageSource(bytes);

        public static byte[] ImageSourceToBytes(BitmapEncoder encoder, System.Windows.Media.ImageSource imageSource) => Zenvirix.Controls.Helper.ImageHelper.ImageSourceToBytes(encoder, imageSource);
    }
}
