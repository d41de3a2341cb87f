/*
 * Converts between an int mode and a checked state: Convert is true when the bound value equals
 * the int parsed from the ConverterParameter, and ConvertBack returns that parameter, or 801 if it
 * does not parse. A bound value of 0 never matches.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class RetentionModeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not int retentionEnumInt || retentionEnumInt == 0)
            return false;

        if (!int.TryParse(parameter?.ToString(), out int paramInt))
            return false;

        return retentionEnumInt == paramInt;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (!int.TryParse(parameter?.ToString(), out int modeInt))
            return 801;

        return modeInt;
    }
}
