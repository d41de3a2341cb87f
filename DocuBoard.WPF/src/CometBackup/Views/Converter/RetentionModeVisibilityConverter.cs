/*
 * Decides which retention input fields are visible for the selected retention mode. The bound
 * value is the mode and the ConverterParameter names the field group being asked about; the switch
 * lists, for each group, the modes that need it, and every other combination collapses.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class RetentionModeVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        RmmBackupRetentionRangeEnum retention;

        // A null or differently typed value hides every field.
        if (value is RmmBackupRetentionRangeEnum retentionParam)
        {
            retention = retentionParam;
        }
        else
        {
            return Visibility.Collapsed;
        }

        RetentionRangeVisibilityModeEnum modeParam;

        // The parameter must be a RetentionRangeVisibilityModeEnum instance, such as one supplied
        // with x:Static in XAML; a plain string such as "ShowDateSelect" fails this test and
        // collapses the element.
        if(parameter is RetentionRangeVisibilityModeEnum modeEnum)
        {
            modeParam = modeEnum;
        }
        else
        {
            return Visibility.Collapsed;
        }

        // TimeDefined is the only mode shown in three groups at once (days, weeks and months
        // counts), matching the three counts its description formats. For example,
        // EveryDayInLastWeeksOn shows the weeks count and the weekday choice but hides the days
        // and months counts.
        return modeParam switch
        {
            RetentionRangeVisibilityModeEnum.ShowBackupJobsCount => retention is
                RmmBackupRetentionRangeEnum.KeepAll or
                RmmBackupRetentionRangeEnum.KeepLatestJobPerDay or
                RmmBackupRetentionRangeEnum.KeepLatestJobPerWeek or
                RmmBackupRetentionRangeEnum.KeepLatestJobPerMonth ? Visibility.Visible : Visibility.Collapsed,

            RetentionRangeVisibilityModeEnum.ShowDateSelect => retention == RmmBackupRetentionRangeEnum.TimestampDefined ? Visibility.Visible : Visibility.Collapsed,
            RetentionRangeVisibilityModeEnum.ShowDaysCount => retention is RmmBackupRetentionRangeEnum.TimeDefined or RmmBackupRetentionRangeEnum.LastDaysEveryDay ? Visibility.Visible : Visibility.Collapsed,
            RetentionRangeVisibilityModeEnum.ShowWeeksCount => retention is RmmBackupRetentionRangeEnum.TimeDefined or RmmBackupRetentionRangeEnum.EveryDayInLastWeeksOn ? Visibility.Visible : Visibility.Collapsed,
            RetentionRangeVisibilityModeEnum.ShowMonthCount => retention is RmmBackupRetentionRangeEnum.TimeDefined or RmmBackupRetentionRangeEnum.DayInLastMonthsOn ? Visibility.Visible : Visibility.Collapsed,
            RetentionRangeVisibilityModeEnum.ShowEveryDayOn => retention == RmmBackupRetentionRangeEnum.EveryDayInLastWeeksOn ? Visibility.Visible : Visibility.Collapsed,
            RetentionRangeVisibilityModeEnum.ShowDayOffset => retention == RmmBackupRetentionRangeEnum.DayInLastMonthsOn ? Visibility.Visible : Visibility.Collapsed,
            _ => Visibility.Collapsed
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
