/*
 * Selects which input a vault retention range shows, such as a backup job count, a date select or
 * a day offset.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    public enum RetentionRangeVisibilityModeEnum
    {
        ShowBackupJobsCount,
        ShowDateSelect,
        ShowDaysCount,
        ShowWeeksCount,
        ShowMonthCount,
        ShowEveryDayOn,
        ShowDayOffset
    }
}
