/*
 * Converts text between plain form and RTF using a temporary DevExpress RichEditControl. Input
 * counts as RTF when, after leading whitespace, it starts with "{\rtf1" (ordinal compare). Null
 * passes through unchanged in both directions.
 */
using System;
using DevExpress.Xpf.RichEdit;

namespace Bradefen.Controls.MailTemplates.Helpers
{
    public class RichTextHelper
    {
        public static string? GetRichText(string? text)
        {
            if (text is null)
            {
                return null;
            }

            // Input that is already RTF is returned as is, so calling this twice never wraps RTF
            // inside RTF.
            if (text.TrimStart().StartsWith("{\\rtf1", StringComparison.Ordinal))
            {
                return text;
            }

            // The control exists only for this conversion and is disposed on return; it sets Text
            // and reads back RtfText.
            using (var richEditControl = new RichEditControl())
            {
                richEditControl.Text = text;
                return richEditControl.RtfText;
            }
        }

        public static string? GetPlainText(string? richtext)
        {
            if (richtext is null)
            {
                return null;
            }

            // Only RTF input is parsed. Any other text is returned unchanged, including the empty
            // string.
            if (richtext.TrimStart().StartsWith("{\\rtf1", StringComparison.Ordinal))
            {
                using (var richEditControl = new RichEditControl())
                {
                    richEditControl.RtfText = richtext;
                    return richEditControl.Text;
                }
            }

            return richtext;
        }
    }
}
