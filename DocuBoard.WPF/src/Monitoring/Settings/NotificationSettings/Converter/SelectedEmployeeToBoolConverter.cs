/*
 * Converts a bound value to false when it is an employee preview DTO and to true for anything
 * else.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Data.WebServices.Administration.Employees;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Converter
{
    /// <summary>
    /// Returns false if the item is an employee, otherwise true
    /// </summary>
    public class SelectedEmployeeToBoolConverter : IValueConverter
    {
        #region methods

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // A null value fails the type test, so null also converts to true.
            return value is EmployeePreviewDTO ? false : true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
