/*
 * Links a mobile push setting to one phone push token and keeps the matching device model for
 * display. The three IDs are copied from the DTO in the constructor and written back by ToDto.
 * MobileDevice is fixed at construction and never goes into the DTO.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationMobilePushSettingAssignedDeviceModel : PropertyChangedBase
{
    /// <summary>
    /// This is set only in the constructor and holds whatever the caller passes, including null.
    /// ToDto does not read it.
    /// </summary>
    public MonCheckNotificationMobileDeviceModel MobileDevice{get;}

    public MonCheckNotificationMobilePushSettingAssignedDeviceModel(MonCheckNotificationMobilePushSettingAssignedDeviceDTO dto, MonCheckNotificationMobileDeviceModel mobileDevice)
    {
        I3D = dto.I3D;
        MobilePushSettingI3D = dto.MobilePushSettingI3D;
        MobilePhonePushTokenI3D = dto.MobilePhonePushTokenI3D;
        MobileDevice = mobileDevice;
    }
    
    /// <summary>
    /// Only the three IDs go into the new DTO. MobilePhonePushTokenI3D is the value that ties the
    /// saved row to a device.
    /// </summary>
    public MonCheckNotificationMobilePushSettingAssignedDeviceDTO ToDto()
    {
        return new MonCheckNotificationMobilePushSettingAssignedDeviceDTO()
        {
            I3D = I3D,
            MobilePushSettingI3D = MobilePushSettingI3D,
            MobilePhonePushTokenI3D = MobilePhonePushTokenI3D
        };
    }

    private int _i3d;

    public int I3D
    {
        get => _i3d;
        set => Set(ref _i3d, value);
    }

    private int _mobilePushSettingI3D;

    public int MobilePushSettingI3D
    {
        get => _mobilePushSettingI3D;
        set => Set(ref _mobilePushSettingI3D, value);
    }

    private int _mobilePhonePushTokenI3D;

    public int MobilePhonePushTokenI3D
    {
        get => _mobilePhonePushTokenI3D;
        set => Set(ref _mobilePhonePushTokenI3D, value);
    }
}
