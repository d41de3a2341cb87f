using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Bradefen.Controls.NetworkMap.Converter
{
    /// <summary>
    /// Places an item centred below its parent shape, moved by the given offsets; the parameter
    /// holds the parent shape and the item.
    /// </summary>
    public class PositionConverter : IMultiValueConverter
    {
        private readonly int xOffset;
        private readonly int yOffset;

        public PositionConverter(int xOffset, int yOffset)
        {
            this.xOffset = xOffset;
            this.yOffset = yOffset;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var position = (Point)values[0];
            var parentWidth = (double)values[1];
            var itemWidth = (double)values[2];
            var parent = (FrameworkElement)((object[])parameter)[0];

            return new Point(position.X + (parentWidth - itemWidth) / 2 + xOffset, position.Y + parent.Height + yOffset);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
