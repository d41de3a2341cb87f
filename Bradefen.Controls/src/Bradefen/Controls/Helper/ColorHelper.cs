/*
 * Hands out colors from a fixed palette in a repeating cycle, not at random, using one static
 * index that every caller shares, and wraps them in brushes. GetFunkyGradientBrush uses that cycle
 * to fill gradient stops spaced evenly from 0 to 1.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Bradefen.Controls.Helper
{
    public static class ColorHelper
    {
        /// <summary>
        /// Index of the color returned last. It starts at 0 and is incremented before use, so the
        /// first call returns index 1 (Yellow).
        /// </summary>
        private static int _previousColor;

        public static bool UseFunkyMode => false;

        public static Color TransparentColor(Color color, byte alphaChannel)
        {
            if (alphaChannel > 255)
            {
                throw new System.ArgumentException("alphaChannel cannot be over 255");
            }

            return Color.FromArgb(alphaChannel, color.R, color.G, color.B);
        }

        /// <summary>
        /// Builds a new 16-entry list on every access, so GetRandomColor reads a fresh copy each
        /// time it checks Count and indexes.
        /// </summary>
        public static IList<Color> ApprovedColors => new List<Color>
        {
            Colors.Red,
            Colors.Yellow,
            Colors.Orange,
            Colors.OrangeRed,
            Colors.DarkRed,
            Colors.Blue,
            Colors.DodgerBlue,
            Colors.GreenYellow,
            Colors.LimeGreen,
            Colors.Tomato,
            Colors.Pink,
            Colors.DeepPink,
            Colors.Brown,
            Colors.SaddleBrown,
            Colors.Chocolate,
            Colors.Gold
        };

        public static Color GetRandomColor()
        {
            _previousColor++;

            // Wraps to the start after the last entry, so the sequence is 15 → 16 → 0 (Red).
            if (_previousColor >= ApprovedColors.Count)
            {
                _previousColor = 0;
            }

            return ApprovedColors[_previousColor];
        }

        public static SolidColorBrush GetRandomColorBrush()
        {
            return new SolidColorBrush(GetRandomColor());
        }

        public static LinearGradientBrush GetFunkyGradientBrush(int colors, byte transparency = 255)
        {
            var collection = new GradientStopCollection();

            // Decimal steps keep the stops exact. With colors = 4 the step is 0.25 and the loop
            // makes stops at 0, 0.25, 0.5, 0.75 and 1.0, which is one more stop than colors.
            // colors = 0 throws DivideByZeroException.
            decimal position = 1 / (decimal)colors;

            for (var i = 0m; i <= 1.0m; i += position)
            {
                var color = TransparentColor(GetRandomColor(), transparency);
                var stop = new GradientStop(color, (double)i);
                collection.Add(stop);
            }

            var result = new LinearGradientBrush(collection);
            return result;
        }
    }
}
