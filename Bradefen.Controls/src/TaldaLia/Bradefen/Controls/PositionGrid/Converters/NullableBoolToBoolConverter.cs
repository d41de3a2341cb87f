/*
 * Shows a nullable bool as a plain bool, treating null as false.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class NullableBoolToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value that is not a bool makes this cast throw InvalidCastException.
            var boolValue = (bool?) value;
            return boolValue.GetValueOrDefault(false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var boolValue = (bool?) value;
            return boolValue;
        }
    }
}
