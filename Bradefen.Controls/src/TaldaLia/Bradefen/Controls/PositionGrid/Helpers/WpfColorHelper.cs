using System.Windows.Media;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    /// <summary>
    /// The stored font color is a Delphi color: red in the low byte, then green, then blue (0x00BBGGRR).
    /// </summary>
    public static class WpfColorHelper
    {
        public static int ColorToDelphiColor(Color color) => color.R | (color.G << 8) | (color.B << 16);

        public static Color DelphiColorToColor(int color) => Color.FromRgb((byte)(color & 0xFF), (byte)((color >> 8) & 0xFF), (byte)((color >> 16) & 0xFF));
    }
}
