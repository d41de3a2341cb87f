/*
 * Converts an int Unix timestamp to a DateTime and back, using the shared extension methods.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class UnixTimestampDateTimeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Unlike the other converters here, a wrong type throws instead of falling back, so a long
        // or null timestamp also throws.
        if (value is not int timestamp)
        {
            throw new NotSupportedException();
        }

        return timestamp.UnixTimeStampToDateTime();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not DateTime datetime)
        {
            throw new NotSupportedException();
        }

        return datetime.DateTimeToUnixTimeStamp();
    }
}
