using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace Zenvirix.MVVM.Util.Util.Images
{
    /// <summary>
    /// Converts images between WPF bitmaps, GDI bitmaps and the bytes they are stored as.
    /// </summary>
    public static class BitmapImageHelper
    {
        /// <summary>
        /// Reads an image from its stored bytes. Null or empty bytes give null.
        /// </summary>
        /// <param name="bytes">The encoded image.</param>
        /// <returns>The loaded, frozen image, or null.</returns>
        public static BitmapImage BytesToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            return LoadImage(bytes, 0, 0);
        }

        /// <summary>
        /// Encodes the image as PNG bytes. A null image gives null.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>The PNG bytes, or null.</returns>
        public static byte[] BitmapImageToArray(BitmapSource image)
        {
            if (image == null)
                return null;

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Scales the image down so that it fits into width x height, keeping its aspect ratio.
        /// An image that already fits keeps its size.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="width">The largest width.</param>
        /// <param name="height">The largest height.</param>
        /// <returns>The scaled image, or null for a null image.</returns>
        public static BitmapImage ImageToThumbnail(BitmapSource image, int width, int height)
        {
            if (image == null)
                return null;

            var scale = Math.Min(1d, Math.Min(width / (double)image.PixelWidth, height / (double)image.PixelHeight));
            var decodeWidth = Math.Max(1, (int)Math.Round(image.PixelWidth * scale));
            var decodeHeight = Math.Max(1, (int)Math.Round(image.PixelHeight * scale));

            return LoadImage(BitmapImageToArray(image), decodeWidth, decodeHeight);
        }

        /// <summary>
        /// Converts a GDI bitmap into a WPF image.
        /// </summary>
        /// <param name="bitmap">The GDI bitmap.</param>
        /// <returns>The image, or null for a null bitmap.</returns>
        public static BitmapImage BitmapToBitmapImage(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
                return null;

            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return LoadImage(stream.ToArray(), 0, 0);
            }
        }

        private static BitmapImage LoadImage(byte[] bytes, int decodeWidth, int decodeHeight)
        {
            var image = new BitmapImage();
            using (var stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                if (decodeWidth > 0)
                    image.DecodePixelWidth = decodeWidth;
                if (decodeHeight > 0)
                    image.DecodePixelHeight = decodeHeight;
                image.StreamSource = stream;
                image.EndInit();
            }

            image.Freeze();
            return image;
        }
    }
}
