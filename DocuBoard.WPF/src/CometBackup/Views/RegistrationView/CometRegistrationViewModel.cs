/*
 * Drives the registration dialog that either creates a new backup company account for the own
 * customer or hands off to a credentials dialog for an existing one. Initialize must run before
 * the view binds, because it creates the commands and stamps the customer id onto the account
 * model. Sending first asks for consent in a separate dialog, then generates a password, creates
 * the remote account and stores the account locally with that same password. The dialog closes
 * with true only after both calls succeed, and Cancel runs the caller's callback and closes with
 * false.
 */
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmBackup;

using CometBackupApi.Models;
using CometBackupApi.Services.Comet;

using DevExpress.Mvvm;

using DocuBoard.Contracts.Comet;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.CometBackup.Helper;
using DocuBoard.WPF.Views.CometBackup.Views.CredentialsView;

using Caliburn.Micro;

using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView;

/// <summary>
/// The Caliburn.Micro Screen base supplies TryCloseAsync, whose true or false result is what the
/// opener of this dialog receives.
/// </summary>
public sealed class CometRegistrationViewModel : Screen
{
    private readonly IWindowManager _windowManager;
    private readonly ICometRegistrationService _cometRegistrationService;
    private readonly IMessageManager _messageManager;
    private readonly ICometBackupService _cometBackupService;

    private bool _hasLicense;
    private CometAccountModel _cometAccount;
    private int _ownCustomerI3D;
    private readonly PasswordHelper _passwordHelper;
    /// <summary>
    /// Supplied by the caller through Initialize; a null callback is skipped on cancel.
    /// </summary>
    private Action _cancelRegistration;

    /// <summary>
    /// Initializes a new instance of the <see cref="CometRegistrationViewModel"/> class.
    /// </summary>
    /// <param name="windowManager"></param>
    /// <param name="cometRegistrationService"></param>
    /// <param name="messageManager"></param>
    /// <param name="cometBackupService"></param>
    public CometRegistrationViewModel(IWindowManager windowManager, ICometRegistrationService cometRegistrationService
                                      , IMessageManager messageManager, ICometBackupService cometBackupService)
    {
        // Caliburn uses DisplayName as the window title when this screen is shown as a dialog.
        DisplayName = "Registrierung";

        _windowManager = windowManager;
        _cometRegistrationService = cometRegistrationService;
        _messageManager = messageManager;
        _cometBackupService = cometBackupService;
        // The model exists from construction so bindings have a target before Initialize, which
        // only sets its OfficeAccountId.
        CometAccount = new CometAccountModel();
        _passwordHelper = new PasswordHelper();
    }

    /// <summary>
    /// Initializes the registration view model.
    /// </summary>
    /// <param name="ownCustomerI3D"></param>
    /// <param name="cancelRegistration"></param>
    public void Initialize(int ownCustomerI3D, Action cancelRegistration)
    {
        // The commands are created here rather than in the constructor, so they stay null until
        // Initialize runs; a second call replaces them.
        InitCommands();

        _ownCustomerI3D = ownCustomerI3D;

        // The same customer id later goes to the remote request as OfficeAccountId and to the
        // local record as CustomerI3D.
        CometAccount.OfficeAccountId = ownCustomerI3D;

        HasLicense = false;

        _cancelRegistration = cancelRegistration;
    }

    /// <summary>
    /// Initializes the commands.
    /// </summary>
    private void InitCommands()
    {
        HasAccountCommend = new AsyncCommand(HasAccount);
        // CanSendForm gates SendForm, so the form cannot be sent until the required fields are
        // filled.
        SendFormCommand = new AsyncCommand(SendForm, CanSendForm);
        CancelCommand = new DelegateCommand(Cancel);
    }

    /// <summary>
    /// Can send the form.
    /// </summary>
    /// <returns></returns>
    private bool CanSendForm()
    {
        // All seven fields must contain non-whitespace text, and CompanySize and Country are not
        // checked; for example, a phone number of "  " keeps sending blocked.
        return !string.IsNullOrWhiteSpace(CometAccount.AdminMailAddress)
               && !string.IsNullOrWhiteSpace(CometAccount.RequestedDomain)
               && !string.IsNullOrWhiteSpace(CometAccount.Salutation)
               && !string.IsNullOrWhiteSpace(CometAccount.FirstName)
               && !string.IsNullOrWhiteSpace(CometAccount.LastName)
               && !string.IsNullOrWhiteSpace(CometAccount.CompanyName)
               && !string.IsNullOrWhiteSpace(CometAccount.PhoneNumber);
    }

    /// <summary>
    /// Cancels this instance.
    /// </summary>
    private void Cancel()
    {
        _cancelRegistration?.Invoke();
        // Closing with false tells the opener the registration was abandoned, after the callback
        // has already run.
        TryCloseAsync(false);
    }

    /// <summary>
    /// Has the account.
    /// </summary>
    /// <returns></returns>
    private async Task HasAccount()
    {
        // The credentials dialog model comes from the IoC container and is given the same customer
        // id before it is shown.
        var credentialsViewModel = IoC.Get<CometCredentialsViewModel>();
        credentialsViewModel.PassCustomerI3D(_ownCustomerI3D);
        var settings = WindowSettings.WithSize(500, 250, 500, 250);
        var sucess = await _windowManager.ShowDialogAsync(credentialsViewModel, settings: settings);
        // ShowDialogAsync yields a nullable bool, so only an explicit true also closes this
        // dialog; false or null leaves the registration open.
        if (sucess == true)
        {
            await TryCloseAsync(true);
        }
    }

    /// <summary>
    /// Sends the form.
    /// </summary>
    /// <returns></returns>
    private async Task SendForm()
    {
        // Declining or closing the consent dialog returns before a password is generated or any
        // service is called.
        var sucess = await ShowDisclaimer();
        if (!sucess)
        {
            return;
        }

        // This one password goes to the remote account as AdminPassword and into the local record
        // as Password, so both calls must use the same value.
        var password = _passwordHelper.CreatePassword();

        var createCometAccountResponse = await _cometBackupService.CreateCometCompanyAccount(GetAccountRequest(CometAccount, password));
        // On failure the error is logged and shown and nothing is stored locally.
        if (!createCometAccountResponse.IsSuccess)
        {
            Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error while creating comet account" + createCometAccountResponse.Message);
            _messageManager.ShowError("Fehler beim Anlegen des Comet Credentials: " + createCometAccountResponse.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
        }

        // The local record keeps only mail, company, domain, password and customer id; the
        // personal details sent remotely are not stored here.
        var saveOrUpdateResult = await _cometBackupService.SaveOrUpdateCometAccount(new CometAccountDTO
                                                                                    {
                                                                                        AdminMailAddress = CometAccount.AdminMailAddress,
                                                                                        CompanyName = CometAccount.CompanyName,
                                                                                        Password = password,
                                                                                        RequestedDomain = CometAccount.RequestedDomain,
                                                                                        CustomerI3D = _ownCustomerI3D,
                                                                                        DefaultThemeSet = false
                                                                                    });

        // If the local save fails, its message is shown and the dialog stays open; sending again
        // generates a new password and calls account creation again.
        if (saveOrUpdateResult.IsSuccess)
        {
            await TryCloseAsync(true);
        }
        else
        {
            _messageManager.ShowError(saveOrUpdateResult.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }

    /// <summary>
    /// Copies the model onto the remote request and casts the Country enum to its integer value;
    /// Salutation is required by CanSendForm but is not part of this request.
    /// </summary>
    private static CreateCometAccountRequest GetAccountRequest(CometAccountModel cometAccount, string password)
    {
        var accountRequest = new CreateCometAccountRequest
                             {
                                 OfficeAccountId = cometAccount.OfficeAccountId,
                                 AdminMailAddress = cometAccount.AdminMailAddress,
                                 AdminPassword = password,
                                 RequestedDomain = cometAccount.RequestedDomain,
                                 FirstName = cometAccount.FirstName,
                                 LastName = cometAccount.LastName,
                                 CompanyName = cometAccount.CompanyName,
                                 CompanySize = cometAccount.CompanySize,
                                 PhoneNumber = cometAccount.PhoneNumber,
                                 Country = (int)cometAccount.Country
                             };
        return accountRequest;
    }

    /// <summary>
    /// Comparing with true turns a false or null dialog result into false.
    /// </summary>
    private async Task<bool> ShowDisclaimer()
    {
        var vModel = new RmmBackupDeclarationOfConsentViewModel(_messageManager);
        return await _windowManager.ShowRiverDialogAsync(vModel) == true;
    }

    /// <summary>
    /// Gets or sets the has license.
    /// </summary>
    /// <value>
    /// The has license.
    /// </value>
    public bool HasLicense
    {
        get => _hasLicense;
        // Set raises PropertyChanged only when the value actually changes.
        set => Set(ref _hasLicense, value, nameof(HasLicense));
    }

    /// <summary>
    /// Gets or sets the comet account.
    /// </summary>
    /// <value>
    /// The comet account.
    /// </value>
    public CometAccountModel CometAccount
    {
        get => _cometAccount;
        // The command methods read CometAccount on each call, so a replaced model is used by the
        // next send.
        set => Set(ref _cometAccount, value, nameof(CometAccount));
    }

    /// <summary>
    /// Gets or sets the has account commend.
    /// </summary>
    /// <value>
    /// The has account commend.
    /// </value>
    public ICommand HasAccountCommend { get; set; }

    /// <summary>
    /// Gets or sets the send form command.
    /// </summary>
    /// <value>
    /// The send form command.
    /// </value>
    public ICommand SendFormCommand { get; set; }

    /// <summary>
    /// Gets or sets the cancel command.
    /// </summary>
    /// <value>
    /// The cancel command.
    /// </value>
    public ICommand CancelCommand { get; set; }
}
