// Stand-in helper shared by the DevExpress v22.1 SVG stand-ins (diagram shapes, SVG images): reads the size of an
// SVG document from its width/height attributes or its view box.
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DevExpress.Internal
{
    internal static class SvgSize
    {
        /// <summary>Width and height of the SVG, or null when it states neither size nor view box.</summary>
        public static Tuple<double, double> Read(string svgContent)
        {
            try
            {
                var root = XDocument.Parse(svgContent).Root;
                if (root == null)
                    return null;

                var width = ReadLength((string)root.Attribute("width"));
                var height = ReadLength((string)root.Attribute("height"));
                if (width > 0 && height > 0)
                    return Tuple.Create(width.Value, height.Value);

                var viewBox = ((string)root.Attribute("viewBox"))?.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (viewBox != null && viewBox.Length == 4 && ReadLength(viewBox[2]) > 0 && ReadLength(viewBox[3]) > 0)
                    return Tuple.Create(ReadLength(viewBox[2]).Value, ReadLength(viewBox[3]).Value);
            }
            catch (XmlException)
            {
            }

            return null;
        }

        private static double? ReadLength(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;

            var number = new string(value.Trim().TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : (double?)null;
        }
    }
}
