/*
 * Multi-binding converter that passes the bound values on as one array; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    public class PassThrough : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Clone returns a new array, so later writes to WPF's values array stay out of it,
            // while the elements themselves are shared.
            return values.Clone();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
