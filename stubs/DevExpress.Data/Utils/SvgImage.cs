// Stand-in for DevExpress.Utils.Svg.SvgImage / SvgImageHelper (DevExpress v22.1): an SVG image read from a stream.
// The stand-in keeps the SVG markup and its size; drawing it is left to the renderer that takes it.
using System.IO;
using DevExpress.Internal;

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        internal SvgImage(string content)
        {
            Content = content;
            var size = SvgSize.Read(content);
            Width = size?.Item1 ?? 0;
            Height = size?.Item2 ?? 0;
        }

        /// <summary>The SVG markup.</summary>
        public string Content { get; }

        public double Width { get; }

        public double Height { get; }
    }

    public static class SvgImageHelper
    {
        public static SvgImage CreateImage(Stream stream)
        {
            using (var reader = new StreamReader(stream))
                return new SvgImage(reader.ReadToEnd());
        }
    }
}
