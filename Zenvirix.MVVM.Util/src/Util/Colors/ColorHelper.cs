using System.Windows.Media;

namespace Zenvirix.MVVM.Util.Util.Colors
{
    /// <summary>
    /// Defines common functions for the r/g/b spectrum calculations.
    /// </summary>
    public class ColorHelper
    {
        /// <summary>
        /// Takes in a percentage and returns a color between red and green.
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        public static Color PercentToColor(double percent)
        {
            int R = 255;
            int G = 255;

            // Clamping to 0..1 keeps both products within 0..255, so the byte casts below cannot
            // wrap.
            if (percent < 0.0)
            {
                percent = 0.0;
            }

            if (percent > 1.0)
            {
                percent = 1.0;
            }

            // 0.0 gives green (0,255,0), 0.5 gives yellow (255,255,0) and 1.0 gives red (255,0,0).
            // For example, 0.75 gives G = (int)127.5 = 127.
            if (percent > 0.5)
            {
                G = (int)(510 * (1 - percent));
            }
            else if (percent < 0.5)
            {
                R = (int)(510 * percent);
            }
            return Color.FromArgb(255, (byte)R, (byte)G, 0);
        }
    }
}
