using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck
{
    /// <summary>
    /// Converter for an exceeded limit flag to a result image.
    /// </summary>
    public class ExeedLimitBoolToResultImageConverter : IValueConverter
    {
        /// <summary>
        /// Converts the value of the check result.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The converted resource as bitmap images.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any non-bool value falls through and shows the OK image; only an explicit
            // true shows the error image.
            if (value is bool)
            {
                bool exeeded = (bool)value;
                if (exeeded)
                {
                    return ResourceLinks.MonCheckError;
                }
            }

            return ResourceLinks.MonCheckOk;
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Not supported.</returns>
        /// <exception cref="System.NotSupportedException">Not supported.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
