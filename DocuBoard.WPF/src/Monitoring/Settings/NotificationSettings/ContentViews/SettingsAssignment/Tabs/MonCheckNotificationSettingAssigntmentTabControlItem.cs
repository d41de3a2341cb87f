/*
 * Tab item pairing a device type with its assignment view model. Header is computed from
 * DeviceType.ToString(), so it shows the enum member name, not a localized label.
 */
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    public class MonCheckNotificationSettingAssigntmentTabControlItem : MonCheckNotificationSettingAssignmentBaseTabControlItem
    {
        public MonCheckNotificationAssignmentTabViewModel ViewModel { get; set; }
        public MonCheckDeviceType DeviceType { get; set; }
        public string Header { get => DeviceType.ToString(); }
    }
}
