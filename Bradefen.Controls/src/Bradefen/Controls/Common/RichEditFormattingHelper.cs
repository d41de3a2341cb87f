/*
 * Sets the font, size, color, bold, italic, underline and strikeout of DevExpress rich-edit
 * character properties. An empty or whitespace font name falls back to Arial, and a size of zero
 * or less falls back to 10.
 */
using Bradefen.Core;
using DevExpress.XtraRichEdit.API.Native;
using System.Drawing;

namespace Bradefen.Controls.Common;

public class RichEditFormattingHelper
{
    public static void ApplyFormatting(CharacterPropertiesBase props, string fontName, float fontSize,
        bool bold, bool italic, bool underline, bool strikeout, Color foregroundColor)
    {
        Guard.NotNull(props, nameof(props));

        props.FontName = string.IsNullOrWhiteSpace(fontName) ? "Arial" : fontName;
        // For example, a size of 0 or -2 becomes 10f, while 11.5 is kept as is.
        props.FontSize = fontSize <= 0 ? 10f : fontSize;
        props.ForeColor = foregroundColor;
        props.Bold = bold;
        props.Italic = italic;
        // Underline and strikeout are on/off here: true maps to the single style and false to
        // none.
        props.Underline = underline ? UnderlineType.Single : UnderlineType.None;
        props.Strikeout = strikeout ? StrikeoutType.Single : StrikeoutType.None;
    }

    /// <summary>
    /// Overload for callers that hold the size as an int and the color as separate ARGB bytes; the
    /// bytes are combined into a System.Drawing.Color.
    /// </summary>
    public static void ApplyFormatting(CharacterPropertiesBase props, string fontName, int fontSize,
        bool bold, bool italic, bool underline, bool strikeout,
        byte foregroundColorA, byte foregroundColorR, byte foregroundColorG, byte foregroundColorB)
    {
        ApplyFormatting(props, fontName, fontSize, bold, italic, underline, strikeout,
            Color.FromArgb(foregroundColorA, foregroundColorR, foregroundColorG, foregroundColorB));
    }
}
