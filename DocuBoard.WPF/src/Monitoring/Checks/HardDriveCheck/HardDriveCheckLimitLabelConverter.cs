/*
 * Turns a bool flag into the unit label for a hard-drive limit: true gives "%" and false gives
 * "GB". Any value that is not a bool, null included, falls back to "GB", and converting back is
 * not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HardDriveCheck
{
    public class HardDriveCheckLimitLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            const string percentUnit = "%";
            const string gigabyteUnit = "GB";

            if (!(value is bool isPercentage))
                return gigabyteUnit;

            return isPercentage ? percentUnit : gigabyteUnit;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
