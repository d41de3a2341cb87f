/*
 * Holds one service-desk ticket channel of a notification setting as bindable properties and
 * converts it to and from MonCheckNotificationHelpdeskSettingDTO. Data enters in one of two ways:
 * the parameterless constructor fills defaults for a new channel, and the DTO constructor copies a
 * stored one. Callers or bindings may then change the properties, and ToDto copies them into a
 * fresh DTO. Every setter goes through Caliburn.Micro's Set, so listeners hear of each change.
 * IsEnabled exists only in the model and tells the two paths apart: it is false after the default
 * constructor and true after the DTO one.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

/// <summary>
/// Editable service-desk ticket channel of a notification setting. IsEnabled is not in the DTO; it
/// tells whether the channel exists.
/// </summary>
public class MonCheckNotificationHelpdeskSettingModel :PropertyChangedBase
{
    /// <summary>
    /// Defaults for a channel not yet created: tickets only on error, closed automatically,
    /// Adviser1 and Adviser2 set, and no article. The int fields such as Type, Category1, Priority
    /// and OpenState stay 0 until the caller sets them.
    /// </summary>
    public MonCheckNotificationHelpdeskSettingModel()
    {
        // Each assignment runs through its setter, so Set is called here too. False and null
        // already equal the field defaults, so those lines change nothing, and only the true
        // values alter state.
        IsEnabled = false;
        CreateOnWarning = false;
        CreateOnError = true;
        AutomaticallyClose = true;
        Adviser1 = true;
        Adviser2 = true;
        Adviser3 = false;
        Adviser4 = false;
        Adviser5 = false;
        Adviser6 = false;
        ArticleI3D = null;
    }

    /// <summary>
    /// A DTO exists only for a configured channel, so IsEnabled is always true here.
    /// </summary>
    public MonCheckNotificationHelpdeskSettingModel(MonCheckNotificationHelpdeskSettingDTO dto)
    {
        // Only this constructor turns IsEnabled on. A model built from defaults stays off until a
        // caller sets the flag.
        IsEnabled = true;
        // NotificationSettingI3D is copied from the DTO, so ToDto sends the loaded value back.
        this.I3D = dto.I3D;
        this.NotificationSettingI3D = dto.NotificationSettingI3D;
        this.ShortDescription = dto.ShortDescription;
        this.Description = dto.Description;
        this.Type = dto.Type;
        this.Category1 = dto.Category1;
        this.Category2 = dto.Category2;
        this.Category3 = dto.Category3;
        this.Priority = dto.Priority;
        this.OpenState = dto.OpenState;
        this.ClosedState = dto.ClosedState;
        this.CreateOnWarning = dto.CreateOnWarning;
        this.CreateOnError = dto.CreateOnError;
        this.AutomaticallyClose = dto.AutomaticallyClose;
        this.Adviser1 = dto.Adviser1;
        this.Adviser2 = dto.Adviser2;
        this.Adviser3 = dto.Adviser3;
        this.Adviser4 = dto.Adviser4;
        this.Adviser5 = dto.Adviser5;
        this.Adviser6 = dto.Adviser6;
        this.ArticleI3D = dto.ArticleI3D;
    }

    /// <summary>
    /// This is the record key. It is copied from the DTO and returned unchanged by ToDto. A model
    /// from the parameterless constructor keeps 0 here unless a caller assigns a key.
    /// </summary>
    private int _i3D;

    public int I3D
    {
        get
        {
            return _i3D;
        }

        set
        {
            // Caliburn.Micro's Set assigns the field and raises PropertyChanged with this
            // property's name only when the value differs. Setting the same value twice therefore
            // notifies once.
            Set(ref _i3D, value);
        }
    }

    /// <summary>
    /// This links the channel to its owning notification setting. It stays 0 on a new channel, and
    /// ToDto sends whatever value it holds, 0 included.
    /// </summary>
    private int _notificationSettingI3D;

    public int NotificationSettingI3D
    {
        get => _notificationSettingI3D;
        set => Set(ref _notificationSettingI3D, value);
    }

    /// <summary>
    /// Both text fields start null in the parameterless constructor, and ToDto passes null through
    /// as it is.
    /// </summary>
    private string _shortDescription;

    public string ShortDescription
    {
        get
        {
            return _shortDescription;
        }

        set
        {
            Set(ref _shortDescription, value);
        }
    }

    private string _description;

    public string Description
    {
        get
        {
            return _description;
        }

        set
        {
            Set(ref _description, value);
        }
    }

    private int _type;

    public int Type
    {
        get
        {
            return _type;
        }
        set
        {
            Set(ref _type, value);
        }
    }

    private int _category1;

    public int Category1
    {
        get
        {
            return _category1;
        }

        set
        {
            Set(ref _category1, value);
        }
    }

    /// <summary>
    /// Category2, Category3, ClosedState and ArticleI3D are nullable and pass through as null,
    /// while Category1, Type, Priority and OpenState always carry a number.
    /// </summary>
    private int? _category2;

    public int? Category2
    {
        get
        {
            return _category2;
        }

        set
        {
            Set(ref _category2, value);
        }
    }

    private int? _category3;

    public int? Category3
    {
        get
        {
            return _category3;
        }

        set
        {
            Set(ref _category3, value);
        }
    }

    private int _priority;

    public int Priority
    {
        get
        {
            return _priority;
        }

        set
        {
            Set(ref _priority, value);
        }
    }

    private int _openState;

    public int OpenState
    {
        get
        {
            return _openState;
        }
        set
        {
            Set(ref _openState, value);
        }
    }

    private int? _closedState;

    public int? ClosedState
    {
        get
        {
            return _closedState;
        }

        set
        {
            Set(ref _closedState, value);
        }
    }

    /// <summary>
    /// This flag is independent of CreateOnError. No code here forces at least one of them on, so
    /// ToDto can produce a DTO with both false.
    /// </summary>
    private bool _createOnWarning;

    public bool CreateOnWarning
    {
        get
        {
            return _createOnWarning;
        }
        set
        {
            Set(ref _createOnWarning, value);
        }
    }

    private bool _createOnError;

    public bool CreateOnError
    {
        get
        {
            return _createOnError;
        }

        set
        {
            Set(ref _createOnError, value);
        }
    }

    private bool _automaticallyClose;

    /// <summary>
    /// Like the other flags, this is copied straight through in both directions. Nothing here
    /// checks it against ClosedState, which may still be null.
    /// </summary>
    public bool AutomaticallyClose
    {
        get
        {
            return _automaticallyClose;
        }

        set
        {
            Set(ref _automaticallyClose, value);
        }
    }

    private bool _adviser1;
    /// <summary>
    /// The six adviser flags are separate booleans with no rule between them. Defaults turn on the
    /// first two, and loading from a DTO replaces all six.
    /// </summary>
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
    
    private bool _isEnabled;

    /// <summary>
    /// It raises PropertyChanged like every other property, so a view can bind to it. Toggling it
    /// leaves all other fields untouched, so switching off and on again keeps the earlier values.
    /// </summary>
    public bool IsEnabled
    {
        get => _isEnabled;
        set => Set(ref _isEnabled, value);
    }
    
    private int? _articleI3D;

    /// <summary>
    /// It starts null on a new channel. The explicit null in the parameterless constructor matches
    /// the field default.
    /// </summary>
    public int? ArticleI3D
    {
        get
        {
            return _articleI3D;
        }

        set
        {
            Set(ref _articleI3D, value);
        }
    }

    /// <summary>
    /// Sends every field of the DTO constructor plus NotificationSettingI3D. IsEnabled is never
    /// sent, so the caller decides what a disabled channel means.
    /// </summary>
    public MonCheckNotificationHelpdeskSettingDTO ToDto()
    {
        // A new DTO is built on each call, so edits made to the model afterwards do not reach a
        // DTO already returned. For example, a model loaded with I3D 7, Category2 null and
        // Priority 3 returns a DTO with I3D 7, Category2 null and Priority 3, even if IsEnabled
        // has since been set to false.
        return new MonCheckNotificationHelpdeskSettingDTO()
        {
            I3D = this.I3D,
            NotificationSettingI3D = this.NotificationSettingI3D,
            ShortDescription = this.ShortDescription,
            Description = this.Description,
            Type = this.Type,
            Category1 = this.Category1,
            Category2 = this.Category2,
            Category3 = this.Category3,
            Priority = this.Priority,
            OpenState = this.OpenState,
            ClosedState = this.ClosedState,
            AutomaticallyClose = this.AutomaticallyClose,
            Adviser1 = this.Adviser1,
            Adviser2 = this.Adviser2,
            Adviser3 = this.Adviser3,
            Adviser4 = this.Adviser4,
            Adviser5 = this.Adviser5,
            Adviser6 = this.Adviser6,
            CreateOnError = this.CreateOnError,
            CreateOnWarning = this.CreateOnWarning,
            ArticleI3D = this.ArticleI3D
        };
    }
}
