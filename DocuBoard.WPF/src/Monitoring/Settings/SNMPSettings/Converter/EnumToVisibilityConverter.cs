/*
 * Maps whether a bound value equals the converter parameter to a Visibility, for one-way bindings
 * only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Converter
{
    public class EnumToVisibilityConverter : IValueConverter
    {
        public bool Inverse { get; set; }
        public bool Hidden { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value is never visible, even with Inverse; it gives Collapsed, or Hidden when
            // Hidden is true.
            if (value == null)
                return Hidden ? Visibility.Hidden : Visibility.Collapsed;

            // Inverse swaps the outcome, e.g. value A with parameter A gives Collapsed (or
            // Hidden), and any other value gives Visible.
            if (Inverse)
                return value.Equals(parameter) ? Hidden ? Visibility.Hidden : Visibility.Collapsed : Visibility.Visible;

            return value.Equals(parameter) ? Visibility.Visible : Hidden ? Visibility.Hidden : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
