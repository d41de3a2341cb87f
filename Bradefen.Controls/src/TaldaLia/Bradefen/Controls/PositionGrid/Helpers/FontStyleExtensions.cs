namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    /// <summary>
    /// The stored font style of a receipt position is a set of flags: bold 1, italic 2, underlined 4,
    /// strikethrough 8. Null means no flag.
    /// </summary>
    public static class FontStyleExtensions
    {
        private const int Bold = 1;
        private const int Italic = 2;
        private const int Underlined = 4;
        private const int Strikethrough = 8;

        public static bool IsBold(this int? fontStyle) => Has(fontStyle, Bold);

        public static bool IsItalic(this int? fontStyle) => Has(fontStyle, Italic);

        public static bool IsUnderlined(this int? fontStyle) => Has(fontStyle, Underlined);

        public static bool IsStrikethrough(this int? fontStyle) => Has(fontStyle, Strikethrough);

        public static int? SetBold(this int? fontStyle, bool value) => Set(fontStyle, Bold, value);

        public static int? SetItalic(this int? fontStyle, bool value) => Set(fontStyle, Italic, value);

        public static int? SetUnderlined(this int? fontStyle, bool value) => Set(fontStyle, Underlined, value);

        public static int? SetStrikethrough(this int? fontStyle, bool value) => Set(fontStyle, Strikethrough, value);

        private static bool Has(int? fontStyle, int flag) => ((fontStyle ?? 0) & flag) != 0;

        private static int? Set(int? fontStyle, int flag, bool value) => value ? (fontStyle ?? 0) | flag : (fontStyle ?? 0) & ~flag;
    }
}
