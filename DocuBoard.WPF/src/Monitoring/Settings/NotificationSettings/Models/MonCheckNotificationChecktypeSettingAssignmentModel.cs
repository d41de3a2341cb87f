/*
 * Holds one row that assigns a notification setting to a check type and device type pair. Each
 * setter goes through Set, which raises PropertyChanged only when the value actually changes. The
 * clear command, created in the constructor, sets SelectedSetting back to null while CheckType and
 * DeviceType stay as they are.
 */
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationChecktypeSettingAssignmentModel : PropertyChangedBase
{
    public MonCheckNotificationChecktypeSettingAssignmentModel()
    {
        ClearSelectedSettingCommand = new DelegateCommand(ClearSelectedSetting);
    }
    
    private MonCheckType _checkType;

    public MonCheckType CheckType
    {
        get => _checkType;
        set => Set(ref _checkType, value);
    }
    
    private MonCheckNotificationSettingDTO _selectedSetting;

    public MonCheckNotificationSettingDTO SelectedSetting
    {
        get => _selectedSetting;
        set => Set(ref _selectedSetting, value);
    }
    
    private MonCheckDeviceType _deviceType;

    public MonCheckDeviceType DeviceType
    {
        get => _deviceType;
        set => Set(ref _deviceType, value);
    }
    
    public ICommand ClearSelectedSettingCommand { get; set; }

    private void ClearSelectedSetting()
    {
        // Going through the property rather than the field raises the change notification for the
        // cleared value.
        SelectedSetting = null;
    }
}
