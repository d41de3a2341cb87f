/*
 * Shows or enables an element when a string value is one of the names listed in the converter
 * parameter, separated by '|'. ConvertToBool switches the result from Visibility to bool. A
 * non-string value or a missing parameter gives Collapsed or false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class DeviceClassToBoolOrVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Set in XAML; false, the default, yields Visible/Collapsed and true yields true/false.
        /// </summary>
        public bool ConvertToBool { get; set; }

        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            string categoryValue = value as string;

            if (categoryValue == null)
            {
                if (ConvertToBool)
                    return false;
                return Visibility.Collapsed;
            }

            // Matching is exact and case-sensitive: with a parameter of "Server|Client", the value
            // "Client" gives Visible and "client" gives Collapsed.
            string[]? names = (parameter != null ? parameter.ToString().Split(new char[] { '|' }) : null);

            if (names != null && names.Length > 0)
            {
                if (ConvertToBool)
                    return names.Contains(categoryValue);
                return names.Contains(categoryValue) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                if (ConvertToBool)
                    return false;
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
