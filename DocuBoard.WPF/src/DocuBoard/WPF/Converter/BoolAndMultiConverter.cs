/*
 * Multi-binding converter that ANDs its bound values. Only entries that are boxed bools take part,
 * so null, DependencyProperty.UnsetValue or any other value is ignored. A list with no bools
 * yields true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace DocuBoard.WPF.Converter
{
    public class BoolAndMultiConverter : MarkupExtension, IMultiValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var boolValues = values.OfType<bool>().ToArray();

            return boolValues.Aggregate(true, (a, c) => a && c);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
