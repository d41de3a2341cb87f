using System.IO;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Turns stored image bytes into a bitmap and a bitmap back into PNG bytes.
    /// </summary>
    public static class ImageHelper
    {
        public static BitmapImage ToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }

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

        public static byte[] ImageToByte(BitmapSource image)
        {
            if (image == null)
            {
                return null;
            }

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
