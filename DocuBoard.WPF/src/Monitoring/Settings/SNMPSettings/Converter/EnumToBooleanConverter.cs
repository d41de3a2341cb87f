using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Converter
{
    public class EnumToBooleanConverter : IValueConverter
    {
        public bool Inverse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value yields false even when Inverse is set.
            if (value == null)
                return false;

            if (Inverse)
                return !value.Equals(parameter);
            // Compares with Equals, so the parameter must be of the enum type itself; a string
            // parameter from XAML never matches.
            return value.Equals(parameter) ? true : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the state that means "equals the parameter" (checked, or unchecked with Inverse)
            // writes the parameter back; the other state leaves the source as it is, so unchecking
            // a radio-style control cannot overwrite the value another one has set.
            if (value == null || !value.Equals(!Inverse))
                return Binding.DoNothing;

            return parameter;
        }
    }
}
