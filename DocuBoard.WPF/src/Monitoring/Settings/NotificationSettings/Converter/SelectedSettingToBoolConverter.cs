/*
 * Converts a bound value to true only when it is an error-carrying notification setting model
 * whose Settings is not null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Converter
{
    /// <summary>
    /// Returns true if the item is a setting model that holds settings
    /// </summary>
    public class SelectedSettingToBoolConverter : IValueConverter
    {
        #region methods

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The type test runs before Settings is read, so null or any other type yields false
            // without throwing.
            return value is MonCheckNotificationSettingWithErrorModel model && model.Settings != null
                ? true
                : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
