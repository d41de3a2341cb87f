/*
 * Wraps one e-mail recipient of a notification e-mail setting for editing. Values come in from the
 * DTO on construction and go back out through ToDto. The parameterless constructor starts a new
 * recipient with empty name and address strings and no employee ID. Name is extra display data:
 * neither constructor nor ToDto touches it, so it must be set separately and is not carried
 * through a save.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationEmailRecipientModel : PropertyChangedBase
{
    private int _i3D;
    private int _notificationEmailSettingI3D;
    private string _firstName;
    private string _lastName;
    private string _mailAdress;
    /// <summary>
    /// This is null in a recipient made with the parameterless constructor, and ToDto passes null
    /// through unchanged.
    /// </summary>
    private int? _employeeI3D;
    private string _name;

    public MonCheckNotificationEmailRecipientModel()
    {
        FirstName = "";
        LastName = "";
        MailAdress = "";
        EmployeeI3D = null;
    }

    /// <summary>
    /// The DTO's MailAddress maps to MailAdress here. The first read throws if dto is null.
    /// </summary>
    public MonCheckNotificationEmailRecipientModel(MonCheckNotificationEmailRecipientDTO dto)
    {
        this.I3D = dto.I3D;
        this.NotificationEmailSettingI3D = dto.NotificationEmailSettingI3D;
        this.FirstName = dto.FirstName;
        this.LastName = dto.LastName;
        this.MailAdress = dto.MailAddress;
        this.EmployeeI3D = dto.EmployeeI3D;
    }

    public int I3D
    {
        get => _i3D;
        set => Set(ref _i3D, value);
    }

    public int NotificationEmailSettingI3D
    {
        get => _notificationEmailSettingI3D;
        set => Set(ref _notificationEmailSettingI3D, value);
    }

    public string FirstName
    {
        get => _firstName;
        set => Set(ref _firstName, value);
    }

    public string LastName
    {
        get => _lastName;
        set => Set(ref _lastName, value);
    }

    public string MailAdress
    {
        get => _mailAdress;
        set => Set(ref _mailAdress, value);
    }

    public int? EmployeeI3D
    {
        get => _employeeI3D;
        set => Set(ref _employeeI3D, value);
    }

    public string Name
    {
        get => _name;
        set => Set(ref _name, value);
    }

    /// <summary>
    /// Each call builds a new DTO. I3D and NotificationEmailSettingI3D are copied as they are, so a
    /// new recipient sends 0 for both unless they were set.
    /// </summary>
    public MonCheckNotificationEmailRecipientDTO ToDto()
    {
        return new MonCheckNotificationEmailRecipientDTO()
        {
            I3D = this.I3D,
            NotificationEmailSettingI3D = this.NotificationEmailSettingI3D,
            FirstName = this.FirstName,
            LastName = this.LastName,
            MailAddress = this.MailAdress,
            EmployeeI3D = this.EmployeeI3D
        };
    }
}
