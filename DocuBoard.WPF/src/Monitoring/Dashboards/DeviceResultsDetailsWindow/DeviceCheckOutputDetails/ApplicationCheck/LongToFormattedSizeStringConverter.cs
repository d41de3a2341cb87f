using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck
{
    /// <summary>
    /// Converter for ram usage to formatted string.
    /// </summary>
    public class LongToFormattedSizeStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The given decimal parsed to a converted usage value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is long usage)
            {
                return FormatBytes(usage);
            }

            return "-";
        }

        /// <summary>
        /// Not implemented, not necessary.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Not supported.</returns>
        /// <exception cref="NotSupportedException">Not supported, not necessary.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the RAM limit converter, this table has no "B" entry, so the input is read as
        /// kilobytes. For example, 2048 shows "2 MB" and 512 shows "512 KB".
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            string[] suf = { "KB", "MB", "GB", "TB" };
            int place;
            double num = bytes;
            // Integer division drops the remainder, but num is set from the value before it is
            // divided, so 1536 gives "1.5 MB". Negative values never enter the loop.
            for (place = 0; (place < suf.Length) && (bytes >= 1024); ++place, bytes /= 1024)
            {
                num = bytes / 1024.0;
            }

            return string.Format("{0} {1}", num, suf[place]);
        }
    }
}
