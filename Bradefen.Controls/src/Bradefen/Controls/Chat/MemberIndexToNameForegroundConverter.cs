/*
 * Converts a chat member's index into the brush used for that member's name. Indexes 0 to 6 map to
 * seven fixed, shared brushes. Any other int gets a color from a random generator seeded with the
 * index. Non-int values yield DependencyProperty.UnsetValue so the binding falls back, and
 * ConvertBack throws, so only one-way bindings work.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Bradefen.Controls.Chat
{
    public class MemberIndexToNameForegroundConverter : IValueConverter
    {
        private static readonly SolidColorBrush _emeraldBrush = new SolidColorBrush(Color.FromRgb(46, 204, 113));
        private static readonly SolidColorBrush _peterRiverBrush = new SolidColorBrush(Color.FromRgb(52, 152, 219));
        private static readonly SolidColorBrush _carrotBrush = new SolidColorBrush(Color.FromRgb(230, 126, 34));
        private static readonly SolidColorBrush _greenSeaBrush = new SolidColorBrush(Color.FromRgb(22, 160, 133));
        private static readonly SolidColorBrush _pomegranateBrush = new SolidColorBrush(Color.FromRgb(192, 57, 43));
        private static readonly SolidColorBrush _wisteriaBrush = new SolidColorBrush(Color.FromRgb(142, 68, 173));
        private static readonly SolidColorBrush _midnightBlueBrush = new SolidColorBrush(Color.FromRgb(44, 62, 80));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only boxed ints are converted; a long or string index yields UnsetValue.
            if (!(value is int))
            {
                return DependencyProperty.UnsetValue;
            }

            int memberIndex = (int)value;

            return GetBrush(memberIndex);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private SolidColorBrush GetBrush(int memberIndex)
        {
            switch (memberIndex)
            {
                case 0:
                    return _emeraldBrush;
                case 1:
                    return _peterRiverBrush;
                case 2:
                    return _carrotBrush;
                case 3:
                    return _greenSeaBrush;
                case 4:
                    return _pomegranateBrush;
                case 5:
                    return _wisteriaBrush;
                case 6:
                    return _midnightBlueBrush;
                default:
                    return GenerateBrushByIndex(memberIndex);
            }
        }

        /// <summary>
        /// Seeding Random with the index makes the color repeatable, so index 7 gets the same color
        /// on every call. Next(100, 255) excludes 255, so each channel lies between 100 and 254,
        /// which keeps colors light. A new brush is created on every call.
        /// </summary>
        private SolidColorBrush GenerateBrushByIndex(int memberIndex)
        {
            Random r = new Random(memberIndex);

            byte red = (byte)r.Next(100, 255);
            byte green = (byte)r.Next(100, 255);
            byte blue = (byte)r.Next(100, 255);

            return new SolidColorBrush(Color.FromRgb(red, green, blue));
        }
    }
}
