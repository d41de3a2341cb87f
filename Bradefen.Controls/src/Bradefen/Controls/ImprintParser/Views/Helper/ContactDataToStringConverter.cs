/*
 * Converts a bound value for one-way display in WPF. An object implementing IContactDataToString
 * is shown through its own DataToString result, and anything else, including null, becomes a
 * single space.
 */
using System;
using System.Globalization;
using Bradefen.Core.ImprintParser.DataModel;

namespace Bradefen.Controls.ImprintParser.Views.Helper
{
    public class ContactDataToStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dataObject = value as IContactDataToString;

            if (dataObject != null)
            {
                return dataObject.DataToString();
            }
            return " ";

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Writing back from the view is refused, so bindings using this converter have to be
            // one-way.
            throw new NotSupportedException("MethodToValueConverter can only be used for one way conversion.");
        }
    }
}
