using DocuBoard.WPF.Views.ScheduledTasks.Entities;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.ScheduledTasks.Converters
{
    /// <summary>
    /// Converter to Generate a prosatext about the Scheduled Task config.
    /// Used to display a Scheduled Task-Entity in the DocuBoard Settings
    /// </summary>
    public class ScheduledTaskGenerateProsaTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a preview, including null, gives an empty string, so the
            // binding never fails.
            if (value is not ScheduledTaskPreview preview)
            {
                return "";
            }

            return preview.GenerateProsaText();
        }

        /// <summary>
        /// One-way only; text cannot be turned back into a task, so an empty string is returned.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
