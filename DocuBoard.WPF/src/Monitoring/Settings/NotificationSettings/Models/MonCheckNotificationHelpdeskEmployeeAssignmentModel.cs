/*
 * Editable wrapper for one employee assigned to a helpdesk notification setting. It is loaded from
 * its DTO and turned back into one by ToDto. Name is extra display data that is neither copied in
 * nor written out.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationHelpdeskEmployeeAssignmentModel : PropertyChangedBase
{
    /// <summary>
    /// Leaves every ID at 0 and Name at null, so the caller must fill in the IDs before ToDto gives
    /// a usable DTO.
    /// </summary>
    public MonCheckNotificationHelpdeskEmployeeAssignmentModel()
    {

    }

    public MonCheckNotificationHelpdeskEmployeeAssignmentModel(MonCheckNotificationHelpdeskEmployeeAssignmentDTO dto)
    {
        this.I3D = dto.I3D;
        this.NotificationHelpdeskSettingI3D = dto.NotificationHelpdeskSettingI3D;
        this.EmployeeI3D = dto.EmployeeI3D;
    }

    private int _i3D;

    public int I3D
    {
        get => _i3D;
        set => Set(ref _i3D, value);
    }

    private int _notificationHelpdeskSettingI3D;

    public int NotificationHelpdeskSettingI3D
    {
        get => _notificationHelpdeskSettingI3D;
        set => Set(ref _notificationHelpdeskSettingI3D, value);
    }

    private int _employeeI3D;

    public int EmployeeI3D
    {
        get => _employeeI3D;
        set => Set(ref _employeeI3D, value);
    }

    private string _name;

    public string Name
    {
        get => _name;
        set => Set(ref _name, value);
    }

    /// <summary>
    /// Copies only the three IDs. EmployeeI3D is a non-nullable int, so an assignment whose
    /// employee was never set goes out as 0.
    /// </summary>
    public MonCheckNotificationHelpdeskEmployeeAssignmentDTO ToDto()
    {
        return new MonCheckNotificationHelpdeskEmployeeAssignmentDTO()
        {
            I3D = this.I3D,
            NotificationHelpdeskSettingI3D = this.NotificationHelpdeskSettingI3D,
            EmployeeI3D = this.EmployeeI3D
        };
    }
}
