/*
 * Shows the first of two bound numbers as a percentage of the second, rounded to two decimals and
 * suffixed with "%".
 */
using System;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public class ValueToPercentConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var value = System.Convert.ToDouble(values[0]);
            var total = System.Convert.ToDouble(values[1]);

            // For 1 and 3, 33.333… rounds to 33.33, giving "33.33%"; a zero total yields infinity
            // or NaN, not an exception.
            var percent = System.Math.Round(value / total * 100, 2);

            return percent.ToString() + "%";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
