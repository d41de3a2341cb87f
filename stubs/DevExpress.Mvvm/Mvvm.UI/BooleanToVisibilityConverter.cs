// Stand-in for DevExpress.Mvvm.UI.BooleanToVisibilityConverter (DevExpress MVVM v22.1): true -> Visible,
// false/null -> Collapsed; Inverse swaps the two.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Mvvm.UI
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public bool Inverse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visible = value is bool flag && flag;
            if (Inverse)
                visible = !visible;

            if (visible)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visible = value is Visibility visibility && visibility == Visibility.Visible;
            return Inverse ? !visible : visible;
        }
    }
}
