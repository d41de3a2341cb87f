/*
 * Turns a limit configuration into the warning or error threshold text shown in the details view,
 * and the converter parameter chooses which one. Fixed limits are absolute byte counts and are
 * printed with a unit. Other limits are fractions and are printed as percentages. Any other value,
 * a null parameter, or a parameter other than warning or error gives an empty string.
 */
using RMM.Checks.Shared.Entities.EvteToCheck;
using System;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    public class EvteToCheckLimitConfigurationToStringConverter : IValueConverter
    {
        /// <summary>
        /// The parameter is matched after lower-casing, so "Warning" and "WARNING" both select
        /// LimitWarning.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var limitConfig = value as EvteToCheckLimitConfiguration;

            if(limitConfig != null)
            {
                if(limitConfig.LimitFixed)
                {
                    if(parameter == null)
                    {
                        return "";
                    }

                    if (parameter.ToString().ToLower().Equals("warning"))
                    {
                        return FormatBytes(limitConfig.LimitWarning);
                    }

                    if (parameter.ToString().ToLower().Equals("error"))
                    {
                        return FormatBytes(limitConfig.LimitError);
                    }
                }
                else
                {
                    if (parameter == null)
                    {
                        return "";
                    }

                    if (parameter.ToString().ToLower().Equals("warning"))
                    {
                        // The fraction is scaled to percent and rounded to one decimal, so 0.125
                        // gives "12.5%". The text uses the current culture.
                        return Math.Round(limitConfig.LimitWarning * 100, 1).ToString() + "%";
                    }

                    if (parameter.ToString().ToLower().Equals("error"))
                    {
                        return Math.Round(limitConfig.LimitError * 100, 1).ToString() + "%";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Same byte formatting as DecimalToFormattedSizeStringConverter, so 2048 gives "2 KB".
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
