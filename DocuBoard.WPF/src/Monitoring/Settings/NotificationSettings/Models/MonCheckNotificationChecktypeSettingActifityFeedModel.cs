/*
 * Pairs an activity-feed kind with the notification setting chosen for it. Changes go through
 * Caliburn.Micro's Set, which raises PropertyChanged, so bound views stay in step. The clear
 * command is built in the constructor as a DevExpress DelegateCommand and resets the selection to
 * null rather than removing the row.
 */
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationChecktypeSettingActifityFeedModel : PropertyChangedBase
{
    private MonActivityKind _activityKind;

    public MonCheckNotificationChecktypeSettingActifityFeedModel()
    {
        ClearSelectedSettingCommand = new DelegateCommand(ClearSelectedSetting);
    }
    
    public MonActivityKind ActivityKind
    {
        get => _activityKind;
        set => Set(ref _activityKind, value);
    }
    
    private MonCheckNotificationSettingDTO _selectedSetting;

    public MonCheckNotificationSettingDTO SelectedSetting
    {
        get => _selectedSetting;
        set => Set(ref _selectedSetting, value);
    }
    
    public ICommand ClearSelectedSettingCommand { get; set; }

    private void ClearSelectedSetting()
    {
        // This assigns through the property, not the backing field, which is what makes bound
        // views see the cleared selection.
        SelectedSetting = null;
    }
}
