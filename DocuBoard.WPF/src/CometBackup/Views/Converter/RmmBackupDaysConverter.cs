/*
 * Casts between the int stored in settings and the RmmBackupDays enum in both directions, without
 * checking that the number is a defined enum value.
 */
using CometBackupApi.Models.Comet.DestinationConfigModels;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class RmmBackupDaysConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Non-int input maps to the enum's zero value, and ConvertBack maps any other non-enum
        // input to 0, so both fallbacks agree.
        if (value is not int selectedDays)
        {
            return default(RmmBackupDays);
        }

        return (RmmBackupDays)selectedDays;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not RmmBackupDays days)
        {
            return 0;
        }

        return (int)days;
    }
}
