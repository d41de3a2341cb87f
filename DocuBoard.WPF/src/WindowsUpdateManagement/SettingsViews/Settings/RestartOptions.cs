namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings
{
    public enum RestartOptions
    {
        OptionalNeverReboot,
        OptionalCanRequestReboot,
        OptionalAlwaysReboot,
        AlwaysReboot,
        AlwaysShutdown
    }
}
