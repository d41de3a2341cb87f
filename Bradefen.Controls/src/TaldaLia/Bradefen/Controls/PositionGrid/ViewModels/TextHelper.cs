using System.Drawing;
using System.Text;
using DevExpress.XtraRichEdit;

namespace TaldaLia.Bradefen.Controls.PositionGrid.ViewModels
{
    /// <summary>
    /// Converts position texts between plain text and RTF.
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// The plain text of RTF content; null or empty RTF gives an empty string.
        /// </summary>
        public static string RtfToPlain(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return string.Empty;

            using (var server = new RichEditDocumentServer())
            {
                server.RtfText = rtf;
                return server.Text;
            }
        }

        /// <summary>
        /// RTF of the plain text in the given font; fontStyle is a System.Drawing.FontStyle value
        /// (bold, italic, underline) and fontColor an ARGB value, each left out when null.
        /// </summary>
        public static string PlainToRtf(string text, string fontFamily = "Segoe UI", int fontSize = 9, int? fontStyle = null, int? fontColor = null)
        {
            var style = (FontStyle)(fontStyle ?? 0);
            var color = Color.FromArgb(fontColor ?? Color.Black.ToArgb());
            var rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 ").Append(fontFamily).Append(";}}");
            rtf.Append(@"{\colortbl;\red").Append(color.R).Append(@"\green").Append(color.G).Append(@"\blue").Append(color.B).Append(";}");
            rtf.Append(@"\f0\cf1\fs").Append(fontSize * 2);
            if (style.HasFlag(FontStyle.Bold)) rtf.Append(@"\b");
            if (style.HasFlag(FontStyle.Italic)) rtf.Append(@"\i");
            if (style.HasFlag(FontStyle.Underline)) rtf.Append(@"\ul");
            rtf.Append(' ').Append(Escape(text)).Append('}');
            return rtf.ToString();
        }

        /// <summary>
        /// Turns each occurrence of the link in the RTF into a hyperlink field.
        /// </summary>
        public static string CreateHyperlinks(string rtf, string link)
        {
            if (string.IsNullOrEmpty(rtf) || string.IsNullOrEmpty(link))
                return rtf;

            var escapedLink = Escape(link);
            return rtf.Replace(escapedLink, @"{\field{\*\fldinst{HYPERLINK """ + escapedLink + @"""}}{\fldrslt{\ul " + escapedLink + "}}}");
        }

        private static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (var character in text ?? string.Empty)
            {
                if (character == '\\' || character == '{' || character == '}')
                    escaped.Append('\\').Append(character);
                else if (character == '\n')
                    escaped.Append(@"\par ");
                else if (character == '\r')
                    continue;
                else if (character > 127)
                    escaped.Append(@"\u").Append((int)character).Append('?');
                else
                    escaped.Append(character);
            }

            return escaped.ToString();
        }
    }
}
