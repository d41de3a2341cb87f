/*
 * Decodes image bytes with System.Drawing and re-encodes them smaller when they exceed a size
 * limit. Failures return null instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Bradefen.Controls.Extensions
{
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Null input returns null. An empty array is returned as is. Bytes that cannot be decoded
        /// return null.
        /// </summary>
        public static byte[] ShrinkImage(this byte[] imageSource, int? newWidth, int? newHeight, ImageFormat imageFormat)
        {
            if (imageSource == null)
            {
                return null;
            }
            if (imageSource.Length == 0)
            {
                return imageSource;
            }

            Image image = imageSource.ToSystemDrawingImage();

            if (image == null)
            {
                return null;
            }

            try
            {
                // Comparing an int with a null int? is always false, so a null limit never
                // triggers a resize by itself. For example, 800x600 with newWidth 640 and
                // newHeight null gives 800 > 640, so the image is resized.
                if (image.Width > newWidth || image.Height > newHeight)
                {
                    Image resizedImage = image.ResizeImage(newWidth, newHeight, null);

                    var memoryStream = new MemoryStream();
                    // A null imageFormat falls back to JPEG.
                    resizedImage.Save(memoryStream, imageFormat ?? ImageFormat.Jpeg);
                    return memoryStream.ToArray();
                }

                // An image already within the limits comes back as the original array, not
                // re-encoded.
                return imageSource;
            } catch
            {
                return null;
            }
        }

        public static Image ToSystemDrawingImage(this byte[] imageSource)
        {
            if (imageSource == null)
            {
                return null;
            }

            try
            {
                // The stream is not disposed, because GDI+ needs it open for as long as the
                // returned Image is used.
                var memoryStream = new MemoryStream(imageSource);
                return Image.FromStream(memoryStream);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
