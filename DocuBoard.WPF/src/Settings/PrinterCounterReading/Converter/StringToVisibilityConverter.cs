/*
 * Shows an element only when the bound value is a non-empty string. Null, empty or non-string
 * values give Hidden, which, unlike Collapsed, keeps the element's layout space. Conversion works
 * one way only.
 */
using System;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.Converter
{
    public class StringToVisibilityConverter : IValueConverter 
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
