using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.TwoFactor.Models;

/// <summary>
/// Model class for activated TVA users
/// </summary>
public class ActivatedUserModel : PropertyChangedBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="dto"></param>
    public ActivatedUserModel(ActivatedTwinverifyUserDTO dto, string customerName)
    {
        // These snapshot fields are the baseline for HasChanges, so they must be taken from the
        // DTO before any property can be edited.
        _loadedFirstName = dto.FirstName;
        _loadedLastName = dto.LastName;
        _loadedMail = dto.Email;
        I3D = dto.I3D;
        AccountName = dto.AccountName;
        FirstName = dto.FirstName;
        LastName = dto.LastName;
        IsWorkgroupUser = dto.IsWorkgroupUser;
        Email = dto.Email;
        UserSid = dto.UserSid;
        CustomerI3D = dto.CustomerI3D;
        UPN = dto.UPN;
        CustomerName = customerName;
        IsPushEnabled = dto.IsPushEnabled;
        AccountRealm = dto.AccountRealm;
        CustomerRealm = dto.CustomerRealm;
        SpecialRealm = dto.SpecialRealm;
    }

    /// <summary>
    /// Only email, first name and last name are tracked for changes; edits to other properties
    /// leave HasChanges false.
    /// </summary>
    private readonly string _loadedMail;
    private readonly string _loadedFirstName;
    private readonly string _loadedLastName;

    /// <summary>
    /// Defines if changes are present
    /// </summary>
    public bool HasChanges => !string.Equals(_loadedMail, Email) || !string.Equals(_loadedFirstName, FirstName) || !string.Equals(_loadedLastName, LastName);

    #region Properties
    /// <summary>
    /// Database internal identifier
    /// </summary>
    private long _i3d;
    public long I3D {
        get => _i3d;
        set => Set(ref _i3d, value);
    }

    /// <summary>
    /// Account name
    /// </summary>
    private string _accountName;
    public string AccountName {
        get => _accountName;
        set => Set(ref _accountName, value);
    }

    /// <summary>
    /// First name
    /// </summary>
    private string _firstName;
    public string FirstName {
        get => _firstName;
        set => Set(ref _firstName, value);
    }

    /// <summary>
    /// Last name
    /// </summary>
    private string _lastName;
    public string LastName {
        get => _lastName;
        set => Set(ref _lastName, value);
    }

    /// <summary>
    /// True if user is a WorkgroupUser
    /// </summary>
    private bool? _isWorkgroupUser;
    /// <summary>
    /// Nullable because the DTO value may be unknown; null is passed through unchanged in both
    /// directions.
    /// </summary>
    public bool? IsWorkgroupUser
    {
        get => _isWorkgroupUser;
        set => Set(ref _isWorkgroupUser, value);
    }

    /// <summary>
    /// Email address, this is the current input value for the email address
    /// </summary>
    private string _email;
    public string Email
    {
        get => _email;
        set => Set(ref _email, value);
    }

    /// <summary>
    /// User SID
    /// </summary>
    private string _userSid;
    public string UserSid
    {
        get => _userSid;
        set => Set(ref _userSid, value);
    }

    /// <summary>
    /// I3D of customer
    /// </summary>
    private int _customerI3D;
    public int CustomerI3D {
        get => _customerI3D;
        set => Set(ref _customerI3D, value);
    }

    /// <summary>
    /// Name of customer
    /// </summary>
    private string _customerName;
    public string CustomerName {
        get => _customerName;
        set => Set(ref _customerName, value);
    }

    /// <summary>
    /// Domain name
    /// </summary>
    private string _domain;
    /// <summary>
    /// The constructor never sets Domain and ToDto never copies it, so it stays null unless
    /// assigned elsewhere and does not round-trip to the DTO.
    /// </summary>
    public string Domain
    {
        get => _domain;
        set => Set(ref _domain, value);
    }

    /// <summary>
    /// Principal name
    /// </summary>
    private string _upn;
    public string UPN
    {
        get => _upn;
        set => Set(ref _upn, value);
    }

    /// <summary>
    /// Awailability of push notifications
    /// </summary>
    private bool? _isPushEnabled;
    public bool? IsPushEnabled
    {
        get => _isPushEnabled;
        set => Set(ref _isPushEnabled, value);
    }

    /// <summary>
    /// Realm of the user account.
    /// </summary>
    private string _accountRealm;
    public string AccountRealm
    {
        get => _accountRealm;
        set => Set(ref _accountRealm, value);
    }

    /// <summary>
    /// Realm where the customer's users will be created.
    /// </summary>
    private string _customerRealm;
    public string CustomerRealm
    {
        get => _customerRealm;
        set => Set(ref _customerRealm, value);
    }

    /// <summary>
    /// This realm is used for special purposes. In this case if this user is a system Admin.
    /// </summary>
    private string _specialRealm;
    public string SpecialRealm
    {
        get => _specialRealm;
        set => Set(ref _specialRealm, value);
    }

    #endregion
    /// <summary>
    /// Generates a DTO based on the model
    /// </summary>
    /// <returns></returns>
    public ActivatedTwinverifyUserDTO ToDto()
    {
        // Builds a new DTO from the current values, including unsaved edits; CustomerName and
        // Domain are not carried over.
        return new ActivatedTwinverifyUserDTO
        {
            I3D = I3D,
            AccountName = AccountName,
            FirstName = FirstName,
            LastName = LastName,
            IsWorkgroupUser = IsWorkgroupUser,
            Email = Email,
            UserSid = UserSid,
            CustomerI3D = CustomerI3D,
            UPN = UPN,
            IsPushEnabled = IsPushEnabled,
            AccountRealm = AccountRealm,
            CustomerRealm = CustomerRealm,
            SpecialRealm = SpecialRealm
        };
    }
}
