/*
 * Edits the e-mail part of a notification setting: subject, body, sender address, which outcomes
 * (success, warning, error, close) trigger a mail, and six adviser flags. The parameterless
 * constructor describes a new, disabled setting that would mail on errors only, with Adviser1 on.
 * The DTO constructor copies the stored values and sets IsEnabled to true. ToDto writes every
 * edited field back but not IsEnabled, so anything that saves the model has to read that flag
 * separately.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationEmailSettingModel : PropertyChangedBase
{
    /// <summary>
    /// These are the defaults for a setting not yet stored. Subject, Body and MailFrom stay null,
    /// and I3D and NotificationSettingI3D stay 0.
    /// </summary>
    public MonCheckNotificationEmailSettingModel()
    {
        IsEnabled = false;
        SendOnSuccess = false;
        SendOnWarning = false;
        SendOnError = true;
        SendOnClose = false;
        Adviser1 = true;
        Adviser2 = false;
        Adviser3 = false;
        Adviser4 = false;
        Adviser5 = false;
        Adviser6 = false;
    }

    /// <summary>
    /// IsEnabled is always true here, whatever the DTO holds. All other values are copied field by
    /// field.
    /// </summary>
    public MonCheckNotificationEmailSettingModel(MonCheckNotificationEmailSettingDTO dto)
    {
        IsEnabled = true;
        this.I3D = dto.I3D;
        this.NotificationSettingI3D = dto.NotificationSettingI3D;
        this.Subject = dto.Subject;
        this.Body = dto.Body;
        // SendOnSuccess is nullable in the DTO, unlike the other flags. GetValueOrDefault turns
        // null into false, so a stored null comes back from ToDto as false.
        this.SendOnSuccess = dto.SendOnSuccess.GetValueOrDefault();
        this.SendOnWarning = dto.SendOnWarning;
        this.SendOnError = dto.SendOnError;
        // The DTO calls this flag SendOnClosed, while the model calls it SendOnClose. ToDto maps
        // it back the same way.
        this.SendOnClose = dto.SendOnClosed;
        this.Adviser1 = dto.Adviser1;
        this.Adviser2 = dto.Adviser2;
        this.Adviser3 = dto.Adviser3;
        this.Adviser4 = dto.Adviser4;
        this.Adviser5 = dto.Adviser5;
        this.Adviser6 = dto.Adviser6;
        this.MailFrom = dto.MailFrom;
    }
    
    private int _i3D;

    public int I3D
    {
        get => _i3D;
        set => Set(ref _i3D, value);
    }

    private int _notificationSettingI3D;

    public int NotificationSettingI3D
    {
        get => _notificationSettingI3D;
        set => Set(ref _notificationSettingI3D, value);
    }

    private string _subject;

    public string Subject
    {
        get => _subject;
        set => Set(ref _subject, value);
    }

    private string _body;

    public string Body
    {
        get => _body;
        set => Set(ref _body, value);
    }

    private bool _sendOnSuccess;
    
    public bool SendOnSuccess
    {
        get => _sendOnSuccess;
        set => Set(ref _sendOnSuccess, value);
    }

    private bool _sendOnWarning;

    public bool SendOnWarning
    {
        get => _sendOnWarning;
        set => Set(ref _sendOnWarning, value);
    }

    private bool _sendOnError;

    public bool SendOnError
    {
        get => _sendOnError;
        set => Set(ref _sendOnError, value);
    }

    private bool _sendOnClose;

    public bool SendOnClose
    {
        get => _sendOnClose;
        set => Set(ref _sendOnClose, value);
    }

    private bool _adviser1;
    public bool Adviser1
    {
        get => _adviser1;
        set => Set(ref _adviser1, value);
    }

    private bool _adviser2;
    public bool Adviser2
    {
        get => _adviser2;
        set => Set(ref _adviser2, value);
    }

    private bool _adviser3;
    public bool Adviser3
    {
        get => _adviser3;
        set => Set(ref _adviser3, value);
    }

    private bool _adviser4;
    public bool Adviser4
    {
        get => _adviser4;
        set => Set(ref _adviser4, value);
    }

    private bool _adviser5;
    public bool Adviser5
    {
        get => _adviser5;
        set => Set(ref _adviser5, value);
    }

    private bool _adviser6;
    public bool Adviser6
    {
        get => _adviser6;
        set => Set(ref _adviser6, value);
    }

    private string _mailFrom;

    public string MailFrom
    {
        get => _mailFrom;
        set => Set(ref _mailFrom, value);
    }
    
    /// <summary>
    /// This flag exists only in the model. It is true after loading from a DTO and false for a new
    /// setting, and ToDto never writes it.
    /// </summary>
    private bool _isEnabled;

    public bool IsEnabled
    {
        get => _isEnabled;
        set => Set(ref _isEnabled, value);
    }

    /// <summary>
    /// Creates a fresh DTO with every field except IsEnabled. SendOnSuccess always goes out as a
    /// concrete true or false, never null.
    /// </summary>
    public MonCheckNotificationEmailSettingDTO ToDto()
    {
        return new MonCheckNotificationEmailSettingDTO()
        {
            I3D = this.I3D,
            NotificationSettingI3D = this.NotificationSettingI3D,
            Subject = this.Subject,
            Body = this.Body,
            SendOnSuccess = this.SendOnSuccess,
            SendOnWarning = this.SendOnWarning,
            SendOnError = this.SendOnError,
            SendOnClosed = this.SendOnClose,
            Adviser1 = this.Adviser1,
            Adviser2= this.Adviser2,
            Adviser3 = this.Adviser3,
            Adviser4 = this.Adviser4,
            Adviser5 = this.Adviser5,
            Adviser6 = this.Adviser6,
            MailFrom = this.MailFrom
        };
    }
}
