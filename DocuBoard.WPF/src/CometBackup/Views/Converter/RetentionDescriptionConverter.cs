/*
 * Builds a readable retention description from a multi-binding of the retention mode (values[0])
 * and its RetentionRangeModel (values[1]). Each mode picks a localized format string and fills it
 * only with the model fields that mode uses, so for example Jobs is ignored by the time-based
 * modes. An unknown mode falls back to its enum name, and a missing mode or model yields an empty
 * string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement;
using GarteRexLocalization = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class RetentionDescriptionConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        RmmBackupRetentionRangeEnum retention;

        if (values[0] is RmmBackupRetentionRangeEnum retentionParam)
        {
            retention = retentionParam;
        }
        else
        {
            return string.Empty;
        }

        // Without a model there is nothing to describe, so the bound text stays empty instead of
        // failing.
        if (values[1] is not RetentionRangeModel retentionModel)
        {
            return string.Empty;
        }

        // KeepAll appends the resource text directly to the job count instead of formatting it.
        // TimeDefined passes six arguments, each count followed by a singular or plural unit word;
        // with Days=1, Weeks=2, Months=0 it passes 1 with the singular day word, 2 with the plural
        // week word and 0 with the plural month word, because only exactly 1 takes the singular.
        // TimestampDefined converts the stored Unix timestamp and keeps only the date through
        // .Date.
        string result = retention switch
        {
            RmmBackupRetentionRangeEnum.KeepAll => retentionModel.Jobs + GarteRexLocalization.RetentionDescriptionConverter_Convert__Backup_Job_s,
            RmmBackupRetentionRangeEnum.KeepLatestJobPerDay => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Tag, retentionModel.Jobs),
            RmmBackupRetentionRangeEnum.KeepLatestJobPerWeek => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Woche, retentionModel.Jobs),
            RmmBackupRetentionRangeEnum.KeepLatestJobPerMonth => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Monat, retentionModel.Jobs),
            RmmBackupRetentionRangeEnum.TimeDefined => string.Format(WPF.Resources.LocalizedStrings.RetentionDescriptionConverter_Convert_Letzte__0__Tag_e_, retentionModel.Days, retentionModel.Days == 1 ? GarteRexLocalization.Tag : GarteRexLocalization.ConfigureJobTemplateView_Tage, retentionModel.Weeks, retentionModel.Weeks == 1 ? GarteRexLocalization.Woche : GarteRexLocalization.ScheduledInventoryView_Wochen, retentionModel.Months, retentionModel.Months == 1 ? GarteRexLocalization.MonthlyRecurrenceView_Monat : GarteRexLocalization.Monate),
            RmmBackupRetentionRangeEnum.TimestampDefined => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Backup_Jobs_seit__0_dd_MM_yyyy_, retentionModel.Timestamp.UnixTimeStampToDateTime().Date),
            RmmBackupRetentionRangeEnum.LastDaysEveryDay => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Ein_Backup_pro_Tag__der_letzten__0__Tage, retentionModel.Days),
            RmmBackupRetentionRangeEnum.EveryDayInLastWeeksOn => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Ein_Backup_pro_Woche__jeden__0__der_letzten__1__Tagen, GetWeekdayFromOffset(retentionModel.WeekOffset), retentionModel.Weeks),
            RmmBackupRetentionRangeEnum.DayInLastMonthsOn => string.Format(GarteRexLocalization.RetentionDescriptionConverter_Convert_Ein_Backup_pro_Monat__jeden__0___der_letzten__1__Monate, retentionModel.MonthOffset, retentionModel.Months),
            _ => retention.ToString(),
        };
        return result;
    }

    /// <summary>
    /// Maps a weekday offset of 0 to 6 onto localized names starting with Sunday, the same
    /// numbering as System.DayOfWeek; any other offset gives an empty string, which leaves a blank
    /// weekday in the description.
    /// </summary>
    private string GetWeekdayFromOffset(int offset)
    {
        return offset switch
        {
            0 => GarteRexLocalization.PolicySettingsView_Sonntag,
            1 => GarteRexLocalization.PolicySettingsView_Montag,
            2 => GarteRexLocalization.PolicySettingsView_Dienstag,
            3 => GarteRexLocalization.PolicySettingsView_Mittwoch,
            4 => GarteRexLocalization.PolicySettingsView_Donnerstag,
            5 => GarteRexLocalization.PolicySettingsView_Freitag,
            6 => GarteRexLocalization.PolicySettingsView_Samstag,
            _ => string.Empty,
        };
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
