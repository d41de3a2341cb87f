/*
 * Shows an element for one task status only: the bound value and the converter parameter must both
 * be boxed AutomateTaskStatus values and equal to give Visible, while null, other types such as a
 * plain string parameter, or a mismatch give Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Bradefen.Controls.AutomateDashboard.Data;

namespace Bradefen.Controls.AutomateDashboard
{
    public class AutomateTaskStatusVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = value as AutomateTaskStatus?;
            var parameterStatus = parameter as AutomateTaskStatus?;

            if (!status.HasValue || !parameterStatus.HasValue)
            {
                return Visibility.Collapsed;
            }

            return status.Value == parameterStatus ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Used one-way only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
