/*
 * Encodes a BitmapSource as a single-frame PNG and returns the bytes. Unlike ImageToByte, it has
 * no null check or catch, so encoder errors reach the caller.
 */
using Bradefen.Core.IO;
using System.IO;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Extensions
{
    public static class BitmapSourceExtensions
    {
        public static byte[] ToPngByteArray(this BitmapSource bitmapSource)
        {
            using (TempFileStream memoryStream = new TempFileStream())
            {
                PngBitmapEncoder pngBitmapEncoder = new PngBitmapEncoder();

                pngBitmapEncoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                pngBitmapEncoder.Save(memoryStream);

                return memoryStream.ToArray();
            }
        }
    }
}
