/*
 * Multi-binding converter that shows the first bound value minus the second as an integer. For
 * example, the values 10 and 3 give 7.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.LicenseContainers.Converters
{
    public class IntDifferenceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null, so the target shows nothing, whenever any source is unset or null or
            // fewer than two values arrive.
            if (values.Any(x => x == DependencyProperty.UnsetValue) || values.Any(x => x == null) || values.Count() < 2)
                return null;

            return int.Parse(values[0].ToString()) - int.Parse(values[1].ToString());
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
