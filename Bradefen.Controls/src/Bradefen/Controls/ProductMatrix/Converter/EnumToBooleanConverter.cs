/*
 * Maps a bound value to true when it equals the converter parameter, and maps true back to the
 * parameter. ProvideValue returns the instance itself, so XAML can use it inline.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.Converter
{
    public class EnumToBooleanConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A false or null value leaves the source untouched, so unchecking one option never
            // clears the bound value.
            if (value == null || !value.Equals(true))
            {
                return Binding.DoNothing;
            }

            return parameter;
        }

        /// <inheritdoc />
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
