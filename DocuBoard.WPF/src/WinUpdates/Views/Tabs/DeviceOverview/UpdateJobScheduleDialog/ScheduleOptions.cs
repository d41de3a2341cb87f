namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog
{
    public enum ScheduleOptions
    {
        Instant,
        WithPolicy,
        TimeScheduling
    }
}
