/*
 * Turns a string into a bool for bindings: true when it has non-whitespace content, or the reverse
 * when TrueOnWhitespace is set.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class IsNullOrWhitespaceConverter : IValueConverter
{
    public bool TrueOnWhitespace { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Null or non-string input yields false, whatever TrueOnWhitespace says.
        if (value is not string valueString)
            return false;

        return TrueOnWhitespace ? string.IsNullOrWhiteSpace(valueString) : !string.IsNullOrWhiteSpace(valueString);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
