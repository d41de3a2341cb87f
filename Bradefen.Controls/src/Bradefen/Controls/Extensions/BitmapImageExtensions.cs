/*
 * Converts between encoded image bytes, WPF BitmapImage and System.Drawing Bitmap. ToBitmapImage
 * and ImageToByte return null on empty input or on any failure instead of throwing. ToBitmap
 * chains through ImageToByte, which means every Bitmap it produces has been re-encoded as PNG.
 */
using Bradefen.Core.Extensions;
using Bradefen.Core.IO;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.Extensions
{
    public static class BitmapImageExtensions
    {
        public static BitmapImage ToBitmapImage(this byte[] bytes)
        {
            try
            {
                // A null or zero-length array returns null before any stream is created. A null
                // that slips past this check still ends in the catch block and returns null.
                if (!bytes.EmptyIfNull().Any())
                {
                    return null;
                }

                using (var stream = new MemoryStream(bytes))
                {
                    var bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    // OnLoad decodes the whole image during EndInit. That is why the MemoryStream
                    // can be disposed when the using block ends while the returned BitmapImage
                    // stays usable.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();

                    return bitmapImage;
                }
            }
            catch
            {
                return null;
            }
        }

        public static byte[] ImageToByte(this BitmapImage bitmapImage)
        {
            try
            {
                if (bitmapImage == null)
                {
                    return null;
                }

                // The image is encoded as a single-frame PNG into a TempFileStream, and the
                // encoded bytes are read back with ToArray.
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapImage));

                using (TempFileStream memoryStream = new TempFileStream())
                {
                    encoder.Save(memoryStream);

                    return memoryStream.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GDI+ needs the source stream to stay open for the Bitmap's lifetime, so the MemoryStream
        /// built from the PNG bytes is not disposed.
        /// </summary>
        public static Bitmap ToBitmap(this BitmapImage self)
        {
            var bitmap = new Bitmap(new MemoryStream(self.ImageToByte()));

            return bitmap;
        }
    }
}
