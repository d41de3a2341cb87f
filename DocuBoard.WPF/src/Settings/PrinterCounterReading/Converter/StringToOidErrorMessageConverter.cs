/*
 * Turns a bound string into the OID validator's error message, or into an empty string when it
 * validates, and calls the validator with false as its third argument.
 */
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Common.Helper;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.Converter
{
    public class StringToOidErrorMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not strings are validated as null.
            var s = value as string;
            string message;
            if (OidValidator.IsValidSnmpOid(s, out message, false)) 
                return string.Empty;

            return message;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
