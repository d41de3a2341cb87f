using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Maps an int to true unless it is zero. ConvertBack maps a bool back to 1 or 0.
    /// </summary>
    public class IntToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int matches. long, short, and other types read as false.
            var intValue = value as int?;
            if (intValue == null || intValue == 0) return false;
            return true;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var boolValue = value as bool?;
            // A non-bool target value gives null back to the source.
            if (boolValue == null) return null;
            return boolValue.Value ? 1 : 0;
        }
    }
}
