/*
 * Gives the label shown for each ScheduleOptions choice in the update-job schedule dialog, read
 * from LocalizedStrings. Non-ScheduleOptions input and unmapped members give an empty string, and
 * ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;

namespace DocuBoard.WPF.Views.WinUpdates.Converter;

public class WindowsUpdateScheduleOptionsTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Null and values of other types fail this pattern and show as blank text.
        if (value is not ScheduleOptions scheduleOption)
        {
            return "";
        }

        // Instant, TimeScheduling and WithPolicy are the only labelled cases; any other member
        // shows blank until it gets an arm here.
        return scheduleOption switch
        {
            ScheduleOptions.Instant => LocalizedStrings.WindowsUpdateScheduleOptionsTextConverter_Convert_Sofort,
            ScheduleOptions.TimeScheduling => LocalizedStrings.GeplanteZeit,
            ScheduleOptions.WithPolicy => LocalizedStrings.WindowsUpdateScheduleOptionsTextConverter_Convert_Zum_nächsten_Zeitpunkt_der_Windows_Update_Richtlinie,
            _ => ""
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
