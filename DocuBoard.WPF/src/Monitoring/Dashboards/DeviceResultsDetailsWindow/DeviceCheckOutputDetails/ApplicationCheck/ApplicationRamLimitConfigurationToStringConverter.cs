using System;
using System.Globalization;
using System.Windows.Data;
using RMM.Checks.Shared.Entities.ApplicationCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck
{
    /// <summary>
    /// Converter for ApplicationRamLimitConfiguration to formatted string.
    /// </summary>
    public class ApplicationRamLimitConfigurationToStringConverter : IValueConverter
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
            if (value is ApplicationRamLimitConfiguration limitConfig)
            {
                // A fixed limit is an absolute byte count. Otherwise Limit is a fraction of
                // memory, so 0.25 is shown as "25.0%".
                if (limitConfig.LimitIsFixed)
                {
                    return FormatBytes(limitConfig.Limit);
                }
                else
                {
                    return Math.Round(limitConfig.Limit * 100m, 1) + "%";
                }
            }
            else
            {
                // Null or any other type shows a dash instead of failing the binding.
                return "-";
            }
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

        private static string FormatBytes(decimal bytes, bool valueWasNegative = false)
        {
            string[] suf = { "B", "KB", "MB", "GB", "TB" };
            int place;
            decimal num = bytes;
            // Negative values also loop: -2048 gives "-2 KB". The place bound is checked only for
            // positive values, so a negative value of 1024 TB or more would step past the suffix
            // array.
            for (place = 0; ((place < suf.Length) && (bytes >= 1024)) || (bytes <= -1024); ++place, bytes /= 1024)
            {
                // The value shown is the quotient from the last step, so 1536 gives "1.5 KB" and
                // values below 1024 are shown in "B".
                num = bytes / 1024m;
            }

            return string.Format("{0} {1}", num, suf[place]);
        }
    }
}
