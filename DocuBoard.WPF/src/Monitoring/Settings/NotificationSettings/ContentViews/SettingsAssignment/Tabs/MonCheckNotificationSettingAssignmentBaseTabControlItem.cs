/*
 * Empty common base type that both assignment tab item classes derive from.
 */
namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    public class MonCheckNotificationSettingAssignmentBaseTabControlItem
    {
    }
}
