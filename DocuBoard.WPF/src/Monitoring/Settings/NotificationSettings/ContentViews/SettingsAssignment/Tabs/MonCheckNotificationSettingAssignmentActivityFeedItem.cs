/*
 * Tab item that carries the activity feed view model and a header that callers set. It derives
 * from the base shared with the device-type tab item.
 */
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs.MonActivityDirektory;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    public class MonCheckNotificationSettingAssignmentActivityFeedItem : MonCheckNotificationSettingAssignmentBaseTabControlItem
    {
        public MonCheckNotificationActivityFeedViewModel ViewModel { get; set; }

        public string Header { get; set; }
    }
}
