/*
 * View model for a dialog that loads the current company's details from the antivirus service,
 * lets the user edit them, and sends the edits back. DoInitialize, which ReloadCommand also runs,
 * wraps the editable values in ChangeState. SaveChanges then passes each wrapper's GetChanged
 * result, plus the contact phone, in one update request. Every setter routed through SetChange
 * marks HasActiveChanges, which enables SaveChangesCommand; a successful save or a fresh load
 * clears the flag. The Mdr fields feed SendMDREmail, which asks the service for a verification
 * code for MdrEmail.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

// ReSharper disable All

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company.Configuration;

public class BDCompanySettingsViewModel : RiverViewModel
{
    private readonly IBitdefenderService _bitdefender;
    private readonly ICountryService _countryService;
    private bool _mdrInfoConfirmed;
    private string _mdrFullName;
    private string _mdrEmail;
    private string _mdrConfirmationCode;
    private string _mdrPhoneNumber;
    private bool _hasActiveChanges;
    /// <summary>
    /// These ChangeState wrappers are the values whose GetChanged result goes into the update
    /// request.
    /// </summary>
    private ChangeState<string> _name;
    private ChangeState<BitdefenderCompanyType?> _type;
    private ChangeState<BitdefenderIndustryType?> _industry;
    private ChangeState<string> _country;
    private ChangeState<bool> _partnerCanSupport;
    private bool _partnerCanViewQuarantine;
    private string _contactFullName;
    private string _contactEmail;
    private string _contactPosition;
    private string _contactPhone;

    /// <summary>
    /// Taken from the loaded details and sent as the update's Id. It stays null until DoInitialize
    /// has received a result.
    /// </summary>
    public string CompanyId { get; set; }

    public ChangeState<string> Name
    {
        get => _name;
        set => SetChange(ref _name, value);
    }

    public ChangeState<BitdefenderCompanyType?> Type
    {
        get => _type;
        set => SetChange(ref _type, value);
    }

    public ChangeState<BitdefenderIndustryType?> Industry
    {
        get => _industry;
        set => SetChange(ref _industry, value);
    }

    public ChangeState<string> Country
    {
        get => _country;
        set => SetChange(ref _country, value);
    }

    public ChangeState<bool> PartnerCanSupport
    {
        get => _partnerCanSupport;
        set => SetChange(ref _partnerCanSupport, value);
    }

    public bool PartnerCanViewQuarantine
    {
        get => _partnerCanViewQuarantine;
        set => SetChange(ref _partnerCanViewQuarantine, value);
    }
    
    public string ContactFullName
    {
        get => _contactFullName;
        set => SetChange(ref _contactFullName, value);
    }

    public string ContactEmail
    {
        get => _contactEmail;
        set => SetChange(ref _contactEmail, value);
    }

    public string ContactPosition
    {
        get => _contactPosition;
        set => SetChange(ref _contactPosition, value);
    }

    public string ContactPhone
    {
        get => _contactPhone;
        set => SetChange(ref _contactPhone, value);
    }
    
    /// <summary>
    /// The Mdr text fields use plain Set, so typing in them leaves HasActiveChanges alone, whereas
    /// MdrInfoConfirmed uses SetChange.
    /// </summary>
    public string MdrFullName
    {
        get => _mdrFullName;
        set => Set(ref _mdrFullName, value);
    }

    public string MdrEmail
    {
        get => _mdrEmail;
        set => Set(ref _mdrEmail, value);
    }

    public string MdrConfirmationCode
    {
        get => _mdrConfirmationCode;
        set => Set(ref _mdrConfirmationCode, value);
    }

    public string MdrPhoneNumber
    {
        get => _mdrPhoneNumber;
        set => Set(ref _mdrPhoneNumber, value);
    }

    public bool MdrInfoConfirmed
    {
        get => _mdrInfoConfirmed;
        set => SetChange(ref _mdrInfoConfirmed, value);
    }

    /// <summary>
    /// Private, yet it still raises change notification; the CanExecute of SaveChangesCommand reads
    /// it.
    /// </summary>
    private bool HasActiveChanges
    {
        get => _hasActiveChanges;
        set => Set(ref _hasActiveChanges, value);
    }

    public bool SavingChanges { get; set; }
    
    public ICommand SaveChangesCommand { get; set; }

    public ICommand ReloadCommand { get; set; }

    public ICommand SendMDREmailCommand { get; set; }
    

    public BDCompanySettingsViewModel(
        IMessageManager messageManager,
        IBitdefenderService bitdefender,
        ICountryService countryService
    ) : base(
        messageManager,
        Resources.String.al,
        WindowSettingsHelper.Medium,
        false
    )
    {
        _bitdefender = bitdefender;
        _countryService = countryService;
    }

    /// <summary>
    /// The commands exist only after InitCommands runs. SendMDREmailCommand is enabled only while
    /// MdrEmail holds non-whitespace text.
    /// </summary>
    public override void InitCommands()
    {
        base.InitCommands();
        SaveChangesCommand = new AsyncCommand(
            SaveChanges,
            () => HasActiveChanges
        );
        SendMDREmailCommand = new AsyncCommand(
            SendMDREmail, 
            () => !string.IsNullOrWhiteSpace(MdrEmail)
        );
        ReloadCommand = new AsyncCommand(ReloadInfo);
    }

    private async Task ReloadInfo()
    {
        await DoInitialize();
    }

    private async Task SendMDREmail()
    {
        // The service reports failure through result.Error rather than by throwing. A null Error
        // means the code was issued, so the info message is shown.
        var result = await _bitdefender.General.GenerateEmailVerificationCode(MdrEmail, EmailVerificationPurpose.CompanyMDRActivation);
        if (result.Error == null)
        {
            MessageManager.Show(Resources.String.bc, Resources.String.be);
            return;
        }
        MessageManager.ShowError(Resources.String.bd + result.Error.Message, Resources.String.aY);
    }

    private async Task SaveChanges()
    {
        // SavingChanges is driven through IsLoadingHelper for the span of this using block, so the
        // early returns below also pass through its Dispose.
        using (IsLoadingHelper.Set(x => SavingChanges = x))
        {
            try
            {
                var result = await _bitdefender.Company.UpdateCompanyDetails(
                    new UpdateCompanyDetailsParams
                    {
                        Id = CompanyId,
                        Name = Name.GetChanged(),
                        Type = Type.GetChanged(),
                        Industry = Industry.GetChanged(),
                        Country = Country.GetChanged(),
                        Phone = ContactPhone
                    }
                );
                if (result.Error != null)
                {
                    var message = Resources.String.bb;
                    MessageManager.ShowError(message, Resources.String.aY);
                    return;
                }
            }
            catch
            {
                return;
            }
        }
        // Reached only when the update neither returned an error nor threw. Every failure path
        // leaves HasActiveChanges true, so saving stays enabled for another attempt.
        HasActiveChanges = false;
    }

    protected override async Task DoInitialize()
    {
        // A request with no parameters set. A null Result leaves every field as it was.
        var response = await _bitdefender.Company.GetCompanyDetails(new CompanyRefParams());
        if (response.Result != null)
        {
            CompanyDetails companyDetails = response.Result;
            CompanyId = response.Result.Id;

            // For the company type only, a prefix taken from the string resources is stripped from
            // the name: a name made of that prefix followed by "X" becomes "X". Other types keep
            // the full name.
            Name = new ChangeState<string>(companyDetails.Type == BitdefenderCompanyType.company && companyDetails.Name.StartsWith(Resources.String.cb) ? companyDetails.Name.Substring(Resources.String.cb.Length) : companyDetails.Name);
            Type = new ChangeState<BitdefenderCompanyType?>(companyDetails.Type);
            Industry = new ChangeState<BitdefenderIndustryType?>(companyDetails.Industry);
            Country = new ChangeState<string>(companyDetails.Country);
            PartnerCanSupport = new ChangeState<bool>(companyDetails.CanBeManagedByAbove);
            // Always reset to false here rather than read from the details.
            PartnerCanViewQuarantine = false;
                
            ContactFullName = companyDetails.ContactPerson?.FullName;
            ContactEmail = companyDetails.ContactPerson?.Email;
            ContactPosition = companyDetails.ContactPerson?.CompanyRole;
            ContactPhone = companyDetails.ContactPerson?.PhoneNumber;

            // Every assignment above went through SetChange and set the flag, so it is reset last
            // to present the freshly loaded state as unchanged.
            HasActiveChanges = false;
        }
    }
    
    /// <summary>
    /// Returns at once; changes are sent through SaveChangesCommand instead.
    /// </summary>
    protected override Task Save()
    {
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Marks unsaved changes only when Set reports that the value really changed, so assigning an
    /// equal value leaves the flag as it is. CallerMemberName supplies the property name for the
    /// notification.
    /// </summary>
    private bool SetChange<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (Set(ref field, value, propertyName))
        {
            HasActiveChanges = true;
            return true;
        }
        return false;
    }
}
