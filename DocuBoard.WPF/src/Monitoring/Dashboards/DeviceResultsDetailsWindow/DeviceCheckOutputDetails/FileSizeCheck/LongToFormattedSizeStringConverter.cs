/*
 * One-way WPF converter that renders a byte count as a short size string with a unit.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FileSizeCheck
{
    public class LongToFormattedSizeStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed long is formatted; an int or null yields an empty string.
            if (value is long sizeInBytes)
            {
                return FormatBytes(sizeInBytes);
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static String FormatBytes(long bytes)
        {
            string[] suffix = { "B", "KB", "MB", "GB", "TB" };
            int i;
            double dblSByte = bytes;

            // Each pass divides by 1024 and moves to the next unit, so 1536 becomes 1.5 and stops
            // at KB. Values below 1024, including negative ones, stay in B.
            for (i = 0; i < suffix.Length && bytes >= 1024; i++, bytes /= 1024)
            {
                dblSByte = bytes / 1024.0;
            }

            // Shows up to two decimals, formatted with the current culture rather than the
            // converter's culture argument.
            return string.Format("{0:0.##} {1}", dblSByte, suffix[i]);
        }

    }
}
