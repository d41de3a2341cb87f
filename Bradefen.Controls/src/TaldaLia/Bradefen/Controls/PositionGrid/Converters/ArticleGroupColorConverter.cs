/*
 * Gives each positive integer group id a color from a twelve-entry palette, handed out round-robin
 * in order of first request. The id-to-color map and the palette index are static, so all
 * converter instances share one assignment and a group keeps its color for the life of the
 * process. Non-int values, ids of zero or below, and any exception yield Transparent.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticleGroupColorConverter : IValueConverter
    {
        #region members
        private static int _availableColorsIndex;
        private static readonly Color[] AvailableColors =
        {
            Colors.Orange, Colors.SaddleBrown, Colors.Coral, Colors.Peru, Colors.LightSalmon, Colors.Goldenrod,
            Colors.Maroon, Colors.Chocolate, Colors.Brown, Colors.RosyBrown, Colors.SandyBrown, Colors.Tan
        };
        private static readonly ConcurrentDictionary<int, Color> ColorDictionary =
                  new ConcurrentDictionary<int, Color>();

        private object _converterLock = new object();

        #endregion
        #region methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (!(value is int))
                {
                    return Colors.Transparent;
                }

                var groupId = (int) value;

                if (groupId <= 0)
                {
                    return Colors.Transparent;
                }

                // A new id takes the color at the current index, then the index advances and wraps
                // after the last entry: the first id seen gets Orange, the second SaddleBrown, and
                // the thirteenth Orange again. If the id was added in between, the update delegate
                // keeps the stored color.
                if (!ColorDictionary.ContainsKey(groupId))
                {
                    ColorDictionary.AddOrUpdate(groupId, AvailableColors[_availableColorsIndex],
                        (i, color) => color);

                    lock (_converterLock)
                    {
                        _availableColorsIndex++;

                        if (_availableColorsIndex >= AvailableColors.Length)
                        {
                            _availableColorsIndex = 0;
                        }
                    }
                }

                if (ColorDictionary.TryGetValue(groupId, out var color))
                {
                    return color;
                }

                return Colors.Transparent;
            }
            catch
            {
                return Colors.Transparent;
            }
        }

        /// <summary>
        /// Passes the color back unchanged; no group id is recovered from it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
