/*
 * Shows a boolean as localized "on" or "off" text, treating a missing value as off.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    public class BooleanToOnOffConverter : IValueConverter
    {
        /// <summary>Converts a value. </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A binding with no source value, or a null source, reads as off instead of failing.
            if (value == DependencyProperty.UnsetValue || value == null) return LocalizedStrings.ReportTreeItemView_Aus;
            // Unboxing throws InvalidCastException for any non-null value that is not a bool.
            if ((bool) value == false) return LocalizedStrings.ReportTreeItemView_Aus;
            return LocalizedStrings.BooleanToOnOffConverter_Convert_Ein;
        }

        /// <summary>Converts a value. </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Converting back is not supported; UnsetValue tells the binding that no value was
            // produced.
            return DependencyProperty.UnsetValue;
        }
    }
}
