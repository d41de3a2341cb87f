// Stand-in helper for the DevExpress rich text stand-in (DevExpress.XtraRichEdit, v22.1): converts between plain
// text and the RTF / HTML forms that RichEditDocumentServer reads and writes. The stand-in keeps text only, so
// formatting in the RTF or HTML is dropped when it is read.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.Internal
{
    internal static class TextFormats
    {
        // Groups whose content is not document text (tables of fonts, colours, styles, document info, pictures...).
        private static readonly string[] SkippedDestinations =
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr", "headerf",
            "footerl", "footerr", "footerf", "listtable", "listoverridetable", "rsidtbl", "generator", "xmlnstbl",
            "themedata", "colorschememapping", "latentstyles", "datastore", "mmathPr", "pgdsctbl"
        };

        /// <summary>The text of an RTF document: paragraphs become line breaks, formatting is dropped.</summary>
        public static string RtfToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return string.Empty;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                return rtf;

            var text = new StringBuilder();
            var skipDepth = new System.Collections.Generic.Stack<bool>();
            var skipping = false;
            var unicodeSkip = 1;
            var pendingSkip = 0;
            var i = 0;
            while (i < rtf.Length)
            {
                var c = rtf[i];
                if (c == '{')
                {
                    skipDepth.Push(skipping);
                    i++;
                    if (i + 1 < rtf.Length && rtf[i] == '\\' && rtf[i + 1] == '*')
                        skipping = true;
                    continue;
                }

                if (c == '}')
                {
                    skipping = skipDepth.Count > 0 && skipDepth.Pop();
                    i++;
                    continue;
                }

                if (c == '\\')
                {
                    i++;
                    if (i >= rtf.Length)
                        break;

                    var next = rtf[i];
                    if (next == '\\' || next == '{' || next == '}')
                    {
                        if (!skipping)
                            Append(text, next, ref pendingSkip);
                        i++;
                        continue;
                    }

                    if (next == '\'')
                    {
                        if (i + 2 < rtf.Length && int.TryParse(rtf.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var code))
                        {
                            if (!skipping)
                            {
                                if (pendingSkip > 0)
                                    pendingSkip--;
                                else
                                    text.Append(Encoding.GetEncoding(1252).GetString(new[] { (byte)code }));
                            }
                        }

                        i += 3;
                        continue;
                    }

                    if (!char.IsLetter(next))
                    {
                        if (!skipping && next == '~')
                            text.Append('\u00A0');
                        i++;
                        continue;
                    }

                    var start = i;
                    while (i < rtf.Length && char.IsLetter(rtf[i]))
                        i++;
                    var word = rtf.Substring(start, i - start);
                    var numberStart = i;
                    if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i])))
                    {
                        i++;
                        while (i < rtf.Length && char.IsDigit(rtf[i]))
                            i++;
                    }

                    var number = i > numberStart ? int.Parse(rtf.Substring(numberStart, i - numberStart), CultureInfo.InvariantCulture) : (int?)null;
                    if (i < rtf.Length && rtf[i] == ' ')
                        i++;

                    if (Array.IndexOf(SkippedDestinations, word) >= 0)
                    {
                        skipping = true;
                        continue;
                    }

                    if (skipping)
                        continue;

                    switch (word)
                    {
                        case "par":
                        case "line":
                        case "sect":
                        case "page":
                            text.Append(Environment.NewLine);
                            break;
                        case "tab":
                            text.Append('\t');
                            break;
                        case "cell":
                            text.Append('\t');
                            break;
                        case "row":
                            text.Append(Environment.NewLine);
                            break;
                        case "uc":
                            unicodeSkip = number ?? 1;
                            break;
                        case "u":
                            if (number.HasValue)
                            {
                                text.Append((char)(number.Value < 0 ? number.Value + 65536 : number.Value));
                                pendingSkip = unicodeSkip;
                            }

                            break;
                    }

                    continue;
                }

                if (c == '\r' || c == '\n')
                {
                    i++;
                    continue;
                }

                if (!skipping)
                    Append(text, c, ref pendingSkip);
                i++;
            }

            var result = text.ToString();
            return result.EndsWith(Environment.NewLine, StringComparison.Ordinal) ? result.Substring(0, result.Length - Environment.NewLine.Length) : result;
        }

        private static void Append(StringBuilder text, char c, ref int pendingSkip)
        {
            if (pendingSkip > 0)
            {
                pendingSkip--;
                return;
            }

            text.Append(c);
        }

        /// <summary>Counts the section breaks (\sect) of an RTF document.</summary>
        public static int CountSectionBreaks(string rtf)
        {
            return string.IsNullOrEmpty(rtf) ? 0 : Regex.Matches(rtf, @"\\sect(?![a-z])").Count;
        }

        /// <summary>A plain RTF document holding the text (one paragraph per line).</summary>
        public static string TextToRtf(string text)
        {
            var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20 ");
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            for (var index = 0; index < lines.Length; index++)
            {
                if (index > 0)
                    rtf.Append("\\par ");
                foreach (var c in lines[index])
                {
                    switch (c)
                    {
                        case '\\':
                        case '{':
                        case '}':
                            rtf.Append('\\').Append(c);
                            break;
                        case '\t':
                            rtf.Append("\\tab ");
                            break;
                        default:
                            if (c > 127)
                                rtf.Append("\\u").Append(((int)(short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
                            else
                                rtf.Append(c);
                            break;
                    }
                }
            }

            return rtf.Append('}').ToString();
        }

        /// <summary>The text of an HTML document: block ends and line breaks become line breaks, tags are dropped.</summary>
        public static string HtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html))
                return string.Empty;

            var body = Regex.Replace(html, @"<(head|style|script)[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            body = Regex.Replace(body, @"\s*[\r\n]+\s*", " ");
            body = Regex.Replace(body, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            body = Regex.Replace(body, @"</(p|div|li|tr|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
            body = Regex.Replace(body, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            body = Regex.Replace(body, @"<[^>]+>", string.Empty);
            body = WebUtility.HtmlDecode(body).Replace('\u00A0', ' ');
            var lines = body.Split('\n');
            for (var index = 0; index < lines.Length; index++)
                lines[index] = lines[index].Trim(' ');
            return string.Join(Environment.NewLine, lines).TrimEnd('\r', '\n');
        }

        /// <summary>A plain HTML document holding the text (one paragraph per line).</summary>
        public static string TextToHtml(string text)
        {
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
            foreach (var line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
                html.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>");
            return html.Append("</body></html>").ToString();
        }
    }
}
