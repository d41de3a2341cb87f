/*
 * Turns two bound values, free bytes first and total bytes second, into a German used-of-total
 * text in gigabytes for a multi-binding. Converting back throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.Converter
{
    public class WindowsDeviceDashboardHarddriveTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Returns null while any source is missing or not yet resolved, so the target
                // shows nothing until both values arrive.
                if (values.Any(x => x == null) || values.Any(x => x == System.Windows.DependencyProperty.UnsetValue))
                {
                    return null;
                }

                decimal totalSize;

                // Each value is parsed from its string form with the current culture. An
                // unparsable value gives an empty string.
                var isTotalSizeValid = decimal.TryParse(values[ 1 ].ToString(), out totalSize);
                if (!isTotalSizeValid)
                {
                    return "";
                }

                decimal freeSpace;
                var isFreeSpaceValid =  decimal.TryParse(values[ 0 ].ToString(), out freeSpace);
                if (!isFreeSpaceValid)
                {
                    return "";
                }

                var caluclatedUsedSpace = totalSize - freeSpace;

                // Bytes are divided by 1024³ and rounded to one decimal. For example, 1610612736
                // used bytes become 1.5.
                return $"{Math.Round(caluclatedUsedSpace / (decimal) 1073741824, 1)}GB von {Math.Round(totalSize / (decimal) 1073741824, 1)}GB belegt";

            }
            catch (Exception)
            {
                return "";
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
