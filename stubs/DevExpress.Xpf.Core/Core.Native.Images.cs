// Stand-in for DevExpress.Xpf.Core.Native image helpers (DevExpress WPF v22.1): stream reading, bitmap and SVG image sources.

using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Utils.Svg;

namespace DevExpress.Xpf.Core.Native
{
    public static class StreamExtensions
    {
        public static byte[] GetDataFromStream(this Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }

    public static class ImageHelper
    {
        public static ImageSource CreateImageFromStream(Stream stream)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            image.Freeze();
            return image;
        }
    }

    public static class WpfSvgRenderer
    {
        /// <summary>Rasterises the SVG at the given scale; the palette is not applied.</summary>
        public static ImageSource CreateImageSource(SvgImage image, double scale, object palette)
        {
            var document = Svg.SvgDocument.FromSvg<Svg.SvgDocument>(image.Content);
            var width = (int)(image.Width * scale);
            var height = (int)(image.Height * scale);
            using (var bitmap = width > 0 && height > 0 ? document.Draw(width, height) : document.Draw())
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                return ImageHelper.CreateImageFromStream(png);
            }
        }
    }
}
