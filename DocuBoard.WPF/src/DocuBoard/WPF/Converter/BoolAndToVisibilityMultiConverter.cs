/*
 * Works as a logical AND over a multi-binding, mapped to visibility. Non-bool entries are skipped,
 * and the result is Visible only if every bool is true, else Collapsed. For example, {true, null,
 * false} gives Collapsed, while {true, "x"} gives Visible.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DocuBoard.WPF.Converter
{
    public class BoolAndToVisibilityMultiConverter : MarkupExtension, IMultiValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var boolValues = values.OfType<bool>().ToArray();
            return boolValues.Aggregate(true, (a, c) => a && c) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
