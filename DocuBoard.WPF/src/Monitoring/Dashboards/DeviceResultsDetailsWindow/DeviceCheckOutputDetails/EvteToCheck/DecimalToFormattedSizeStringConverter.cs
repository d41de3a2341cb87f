/*
 * One-way WPF converter that shows a decimal byte count as text with a size unit. A value of any
 * other type gives an empty string.
 */
using System;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    public class DecimalToFormattedSizeStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is decimal)
            {
                var byteValue = (decimal)value;
                return FormatBytes(byteValue);
            }

            return "";
        }

        /// <summary>
        /// Divides by 1024 for each step and moves to the next unit. Example: 1536 takes one step
        /// to 1.5 and KB, which gives "1.5 KB"; 512 takes no step and gives "512 B". The format
        /// keeps at most one decimal place and uses the current culture.
        /// </summary>
        private static string FormatBytes(decimal bytes, bool valueWasNegative = false)
        {
            string[] suffix = { "B", "KB", "MB", "GB", "TB" };
            int i;
            decimal result = bytes;
            for (i = 0; i < suffix.Length && bytes >= 1024 || bytes <= -1024; i++, bytes /= 1024)
            {
                result = bytes / 1024.0m;
            }
            return string.Format("{0:0.#} {1}", result, suffix[i]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
