/*
 * Turns a bound string into the OID validator's error message, or into an empty string when it is
 * valid. It differs from StringToOidErrorMessageConverter only by passing true as the validator's
 * third argument.
 */
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Common.Helper;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.Converter
{
    public class StringToErrorMessageRequired : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not strings become null before validation.
            var s = value as string;
            string message;
            if (OidValidator.IsValidSnmpOid(s, out message, true)) 
                return string.Empty;

            return message;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
