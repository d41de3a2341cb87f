using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Returns whether the enum in values[0] is set in the enum in values[1], for example to drive
    /// a checkbox per flag.
    /// </summary>
    public class FlagEnumHasFlagConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.
        /// </summary>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding"/> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue"/> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // A missing or non-enum input, including DependencyProperty.UnsetValue, yields false
            // instead of throwing.
            var flag = value[0] as Enum;
            if (flag == null) return false;
            var set = value[1] as Enum;
            if (set == null) return false;

            // Enum.HasFlag returns true for a zero-valued flag. It throws ArgumentException when
            // the two enums are of different types.
            return set.HasFlag(flag);
        }

        /// <summary>
        /// Converts a binding target value to the source binding values.
        /// </summary>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values.
        /// </returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
