/*
 * A wizard page that collects a domain, user name and password, checks them against Active
 * Directory and passes them to later pages as InventoryWizardPageDomainLoginSelected. On
 * initialization it fills the fields from stored login data, decrypting the password, unless
 * settings deny saving; otherwise it prefills the Windows user's domain. Each check also asks the
 * server whether the domain matches the customer pushed by an earlier page and shows a warning if
 * not. After AllowSkip the check passes whatever was entered as valid without contacting the
 * domain. A customer must be pushed before a real check runs, because its I3D is read.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using System.Windows;
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.AdministratorLogin;

public class ActiveDirectoryLoginViewModel : VariableWizardPage
{
    private bool _allowSkipPage;
    private readonly IActiveDirectoryService _activeDirectoryService;
    private readonly ILocalInformationStorageService _databaseService;
    private readonly IAssetManagementAdServerService _adService;
    private readonly DocuBoardGeneralSettings _settings;
    private string _domainName;
    private string _userName;
    private string _password;
    private bool _saveCredentials;
    /// <summary>
    /// Null means not yet checked; each edit of domain, user or password resets it to null.
    /// </summary>
    private bool? _loginSuccessfull;
    private CustomerWithOrder _userSelectedCustomer;

    public ActiveDirectoryLoginViewModel(IActiveDirectoryService activeDirectoryService,
        ILocalInformationStorageService databaseService, IAssetManagementAdServerService adService) : base(
        new BitmapImage(ResourceLinks.Authentifizierung), LocalizedStrings.ActiveDirectoryLoginViewModel_ActiveDirectoryLoginViewModel_Authentifizierung)
    {
        _activeDirectoryService = activeDirectoryService;
        _databaseService = databaseService;
        _adService = adService;
        _settings = databaseService.LoadLocalInformation<DocuBoardGeneralSettings>();
        InitializeCommands();
    }

    public DelegateCommand AllowSkipCommand { get; private set; }
    public ICommand CheckCredentialsCommand { get; private set; }

    public string DomainName
    {
        get => _domainName;
        set
        {
            Set(ref _domainName, value);
            NotifyOfPropertyChange(() => CanCheckCredentials);
            // Editing makes any earlier check result stale, so it is cleared.
            LoginSuccessfull = null;
        }
    }

    public string Username
    {
        get => _userName;
        set
        {
            Set(ref _userName, value);
            NotifyOfPropertyChange(() => CanCheckCredentials);
            LoginSuccessfull = null;
        }
    }

    public string Password
    {
        get => _password;
        set
        {
            Set(ref _password, value);
            NotifyOfPropertyChange(() => CanCheckCredentials);
            LoginSuccessfull = null;
        }
    }

    public bool SaveCredentials
    {
        get => _saveCredentials;
        set
        {
            Set(ref _saveCredentials, value);
            NotifyOfPropertyChange(() => CanCheckCredentials);
        }
    }

    public bool? LoginSuccessfull
    {
        get => _loginSuccessfull;
        set => Set(ref _loginSuccessfull, value);
    }

    private void InitializeCommands()
    {
        AllowSkipCommand = new DelegateCommand(AllowSkip);
        CheckCredentialsCommand =
            new AsyncCommand(CheckCredentials, CanCheckCredentials);
    }

    public void AllowSkip()
    {
        // The skip flag is never cleared again on this page.
        _allowSkipPage = true;
        NotifyOfPropertyChange(() => CanCheckCredentials);
    }

    public bool CanCheckCredentials
    {
        get
        {
            // Once skipping is allowed, the check may run even with empty fields.
            if (_allowSkipPage)
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(Username) || string.IsNullOrWhiteSpace(Password)
                                                    || string.IsNullOrWhiteSpace(DomainName))
            {
                return false;
            }

            return true;
        }
    }

    public async Task CheckCredentials()
    {
        if (_allowSkipPage)
        {
            // Skip path: pushes the current values, even blank ones, as valid without validating
            // them.
            LoginSuccessfull = true;
            PushData(new InventoryWizardPageDomainLoginSelected(DomainName, Username, Password, isValid: true));
            return;
        }

        if (string.IsNullOrWhiteSpace(Username) || string.IsNullOrWhiteSpace(Password)
                                                || string.IsNullOrWhiteSpace(DomainName))
        {
            return;
        }

        // The service is configured through properties, so these must be set before
        // ValidateCredentials runs.
        _activeDirectoryService.Domain = DomainName;
        _activeDirectoryService.UserName = Username;
        _activeDirectoryService.Password = Password;

        // The server request starts before validation and is awaited afterwards, so both run at
        // the same time.
        var existsTask = _adService.MatchDomainWithCustomer(new global::Bradefen.Host.RestRequests.MatchDomainWithCustomerRequest
        {
            CustomerI3D = _userSelectedCustomer.Customer.I3D,
            DomainName = DomainName
        });
        
        // Validation runs on a worker thread to keep the UI responsive.
        var result = await Task.Run((() => _activeDirectoryService.ValidateCredentials()));
        LoginSuccessfull = result.IsSuccess;
        var exists = await existsTask;
        // The mismatch warning is advisory only; it is shown whatever the login result is, and the
        // flow continues.
        if (!exists.Data)
        {
            MessageBox.Show(
                LocalizedStrings.ActiveDirectoryLoginViewModel_CheckCredentials_AchtungDieDomäneStimmtNichtMitFrüherenInventarisierungenBeiDiesemKundenÜberein,
                LocalizedStrings.ActiveDirectoryLoginViewModel_CheckCredentials_DomäneStimmtNichtMitDemKundenÜberein, MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }

        // Only a successful login pushes data or saves credentials; a failure leaves
        // LoginSuccessfull false.
        if (LoginSuccessfull.Value)
        {
            PushData(new InventoryWizardPageDomainLoginSelected(DomainName, Username, Password,
                LoginSuccessfull.Value));
            
            if (SaveCredentials)
            {
                var loginData = new ActiveDirectoryLoginData
                {
                    Domain = DomainName,
                    Username = Username,
                    Password = StringCipher.Encrypt(Password)
                };

                _databaseService.SaveLocalInformation(loginData);
            }
        }
    }

    protected override Task OnInitializeAsync(System.Threading.CancellationToken token)
    {
        var currentData = _databaseService.LoadLocalInformation<ActiveDirectoryLoginData>();
        // When settings deny saving admin credentials, stored data is ignored and the Windows
        // domain is used instead.
        if (currentData != null && _settings.DenySaveingAdminCredentials == false)
        {
            // These go through the setters, which refresh CanCheckCredentials and reset
            // LoginSuccessfull to null.
            SaveCredentials = true;
            DomainName = currentData.Domain;
            Username = currentData.Username;
            Password = StringCipher.Decrypt(currentData.Password);

            // The automatic check runs only if the command can execute and AutoCheckAdCredentials
            // is on; Execute is not awaited.
            if (CheckCredentialsCommand.CanExecute(null) && _settings.AutoCheckAdCredentials)
            {
                CheckCredentialsCommand.Execute(null);
            }
        }
        else
        {
            DomainName = Environment.UserDomainName;
        }

        return base.OnInitializeAsync(token);
    }

    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
        if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
        {
            _userSelectedCustomer = customerSelected.Customer;
            // The page becomes enabled only once a customer has arrived, and the check later reads
            // that customer.
            IsEnabled = true;
        }

        base.OnOtherPagePushData(sender, wizardData);
    }
}
