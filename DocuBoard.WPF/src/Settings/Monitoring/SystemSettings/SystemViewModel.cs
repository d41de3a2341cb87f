/*
 * Builds the System settings page from several child view models and saves their edits back
 * together. Initialize creates the token lifetime, webservice address, mail, customer
 * administration and patch management children concurrently, then the MAC vendor child, and only
 * then runs the base initialization. AcceptChanges reads each child's edited state and writes it
 * out through local storage and the monitoring, customer administration, login token and mail
 * services. The children must exist before AcceptChanges runs, because it dereferences them
 * without null checks.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Login;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.CustomerAdministration;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MacAddressVendors;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MicrosoftPachmanagement;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.TokenLifetime;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.UpdateTokenLifetime;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.Webservice;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings
{
    public sealed class SystemViewModel: SettingsPage
    {
        private readonly ILoginTokenService _loginTokenService;
        private readonly IMailSettingsService _mailSettingsService;
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Each child view model below is exposed through a property whose setter goes through Set,
        /// so the view is notified when Initialize assigns the instance.
        /// </summary>
        private AlternativeWebserviceSettingsViewModel _alternativeWebserviceSettingsViewModel;
        public AlternativeWebserviceSettingsViewModel AlternativeWebserviceSettingsViewModel
        {
            get => _alternativeWebserviceSettingsViewModel;
            set => Set(ref _alternativeWebserviceSettingsViewModel, value);
        }

        private TokenLifetimeViewModel _tokenLifetimeViewModel;
        public TokenLifetimeViewModel TokenLifetimeViewModel
        {
            get => _tokenLifetimeViewModel;
            set => Set(ref _tokenLifetimeViewModel, value);
        }

        private UpdateTokenLifetimeViewModel _updateTokenLifetimeViewModel;
        public UpdateTokenLifetimeViewModel UpdateTokenLifetimeViewModel
        {
            get => _updateTokenLifetimeViewModel;
            set => Set(ref _updateTokenLifetimeViewModel, value);
        }

        private MailSettingsViewModel _mailSettingsViewModel;
        public MailSettingsViewModel MailSettingsViewModel
        {
            get => _mailSettingsViewModel;
            set => Set(ref _mailSettingsViewModel, value);
        }

        private CustomerAdministrationSettingsViewModel _customerAdministrationSettingsViewModel;
        private readonly IMonitoringDeviceService _monitoringSettingsService;
        private readonly IMessageManager _messageManager;
        private readonly ILocalInformationStorageService _storageService;
        private readonly IAppGroupCustomerAdministrationService _appGroupCustomerAdministrationService;

        public CustomerAdministrationSettingsViewModel CustomerAdministrationSettingsViewModel
        {
            get => _customerAdministrationSettingsViewModel;
            set => Set(ref _customerAdministrationSettingsViewModel, value);
        }

        private MacVendorManagementViewModel _macVendorManagementViewModel;

        public MacVendorManagementViewModel MacVendorManagementViewModel
        {
            get => _macVendorManagementViewModel;
            set => Set(ref _macVendorManagementViewModel, value);
        }

        private MicrosoftPatchManagementSettingsViewModel _microsoftPatchManagementSettingsViewModel;

        public MicrosoftPatchManagementSettingsViewModel MicrosoftPatchManagementSettingsViewModel
        {
            get => _microsoftPatchManagementSettingsViewModel;
            set => Set(ref _microsoftPatchManagementSettingsViewModel, value);
        }

        /// <summary>
        /// Only stores the services and fixes the display name, icon and enabled state; the child
        /// view models are created later in Initialize.
        /// </summary>
        public SystemViewModel(ILocalInformationStorageService storageService, IMessageManager messageManager, ILoginTokenService loginTokenService,
            IMonitoringDeviceService monitoringSettingsService, IMailSettingsService mailSettingsService, IAppGroupCustomerAdministrationService appGroupCustomerAdministrationService, IAuthenticationHandler authenticationHandler) : base(true)
        {
            _storageService = storageService;
            _messageManager = messageManager;
            _loginTokenService = loginTokenService;
            _mailSettingsService = mailSettingsService;
            _authenticationHandler = authenticationHandler;
            _monitoringSettingsService = monitoringSettingsService;
            _appGroupCustomerAdministrationService = appGroupCustomerAdministrationService;
            DisplayName = LocalizedStrings.SystemViewModel_SystemViewModel_System;
            Image = new BitmapImage(ResourceLinks.MonDashboard16);
            // A constructor cannot await, so the right check is waited on synchronously; the page
            // is enabled only when the check succeeds.
            var result = _authenticationHandler.HasRight(LicensedFunction.nmGeneralConfigCustomization).WaitAndUnwrapException();
            IsEnabled = result.IsSuccess;
        }

        public override async Task Initialize()
        {
            // The five creations run concurrently and each assigns only its own property, so the
            // order in which they finish does not matter; the MAC vendor child needs no async
            // setup and is created after all of them.
            await Task.WhenAll(CreateTokenLifetimeView(), CreateAlternativeWebserviceSettingsView(), CreateMailSettingsView(), CreateCustomerAdministrationView(), CreateMicrosoftPatchManagementSettingsView());
            CreateMacVendorManagementView();
            await base.Initialize();
        }

        private async Task CreateAlternativeWebserviceSettingsView()
        {
            // A load without data still yields a usable model, because
            // LoadAlternativeWebserviceSettings falls back to a new MonSettingDTO.
            var alternativeWebserviceSettingsModel = await LoadAlternativeWebserviceSettings();

            AlternativeWebserviceSettingsViewModel = new AlternativeWebserviceSettingsViewModel(alternativeWebserviceSettingsModel);
        }

        private async Task CreateMailSettingsView()
        {
            MailSettingsViewModel = IoC.Get<MailSettingsViewModel>();
            await MailSettingsViewModel.Initialize();
        }

        private async Task<MonSettingDTO> LoadAlternativeWebserviceSettings()
        {
            var result = await _monitoringSettingsService.GetMonSettings();
            // Returning an empty MonSettingDTO instead of null lets the child view model
            // constructor read AlternativeWebservice.
            return result.Data ?? new MonSettingDTO();
        }

        private async Task CreateTokenLifetimeView()
        {
            // Reading the locally stored expiration model runs on the thread pool rather than on
            // the calling thread.
            await Task.Run(() =>
            {
                TokenLifetimeViewModel = new TokenLifetimeViewModel(LoadTokenSettings());
            });
            // Initialize on the resolved instance loads customer sites and then tokens, and
            // returns that same instance, so the property is set only once the rows are filled.
            UpdateTokenLifetimeViewModel = await IoC.Get<UpdateTokenLifetimeViewModel>().Initialize();
        }

        private async Task CreateCustomerAdministrationView()
        {
            CustomerAdministrationSettingsViewModel = IoC.Get<CustomerAdministrationSettingsViewModel>();
            await CustomerAdministrationSettingsViewModel.Initialize();
        }

        private void CreateMacVendorManagementView()
        {
            MacVendorManagementViewModel = IoC.Get<MacVendorManagementViewModel>();
        }

        private async Task CreateMicrosoftPatchManagementSettingsView()
        {
            MicrosoftPatchManagementSettingsViewModel = IoC.Get<MicrosoftPatchManagementSettingsViewModel>();
            await MicrosoftPatchManagementSettingsViewModel.Initialize();
        }
        
        /// <summary>
        /// A missing stored model, or one with zero days, is replaced by a new model of one day, so
        /// a stored TimeInDays of 0 yields 1 while 7 is kept; only zero is replaced, and any other
        /// stored value passes through unchanged.
        /// </summary>
        private ExpirationTimeModel LoadTokenSettings()
        {
            var model = _storageService.LoadLocalInformation<ExpirationTimeModel>();
            if (model == null || model.TimeInDays == 0)
            {
                return new ExpirationTimeModel() {TimeInDays = 1};
            }
            
            return model;  
        }

        /// <summary>
        /// Persists every child's edits and reduces the outcome to one Result. A mail settings
        /// error takes precedence over a monitoring settings error, and that error takes precedence
        /// over the token results; with no error, the token update results are merged.
        /// </summary>
        public override async Task<Result> AcceptChanges()
        {
            // The expiration model goes to local storage first, and this step is not part of the
            // returned Result.
            _storageService.SaveLocalInformation(TokenLifetimeViewModel.GetExpirationTimeModel());
            var dto = AlternativeWebserviceSettingsViewModel.GetAlternativeWebserviceSettingsModel();
            if (!string.IsNullOrWhiteSpace(dto.AlternativeWebservice) && !dto.AlternativeWebservice.Contains("http://") && !dto.AlternativeWebservice.Contains("https://"))
            {
                _messageManager.Show(LocalizedStrings.SystemViewModel_AcceptChanges_Keine_gueltige_Webservice_Adresse, "Hinweis", MessageBoxButton.OK);
            }
            // The save result is held and inspected only after the mail settings call, so the
            // later saves are still attempted when this one fails.
            var monSettingsResult = await _monitoringSettingsService.SaveOrUpdateMonSettings(dto);
            // Customer administration settings are sent without being awaited, through Forget, so
            // their outcome is not reflected in the returned Result.
            _appGroupCustomerAdministrationService.UpdateCustomerAdministrationSettings(CustomerAdministrationSettingsViewModel
                .CustomerAdministrationSettings).Forget();
            // Only rows whose ValidUntil was edited are returned, each with the new date already
            // written into its DTO.
            var tokensToUpdate = UpdateTokenLifetimeViewModel.GetDtos();
            if (tokensToUpdate.Any())
            {
                // Each changed token is sent on its own thread-pool task, and all of those tasks
                // are awaited together.
                await Task.WhenAll(tokensToUpdate.Select(token => Task.Run(()=> _loginTokenService.UpdateInstallationToken(token))));
            }
            
            var result = await _mailSettingsService.UpdateMailSettings(MailSettingsViewModel.GetDto());
            if (result.IsError)
            {
                return result;
            }
            if (monSettingsResult.IsError)
            {
                return monSettingsResult;
            }
            
            // With no changed tokens and no earlier error, the page reports success.
            if (!tokensToUpdate.Any())
                {
                    return Result.AsSuccess();
                }
            // The results of the token updates are merged into one Result.
            var results = await Task.WhenAll(tokensToUpdate.Select(token => Task.Run(()=> _loginTokenService.UpdateInstallationToken(token))));
            return Result.MergeResults(results.ToList());
        }
        /// <summary>
        /// Returns the localized keywords that this page reports to its SettingsPage base.
        /// </summary>
        protected override string[] GetTags()
        {
            return new[] { LocalizedStrings.SystemViewModel_GetTags_Benachrichtigung, LocalizedStrings.SystemViewModel_GetTags_Installationstoken, LocalizedStrings.SystemViewModel_GetTags_Kundenadministration, LocalizedStrings.SystemViewModel_GetTags_SNMP, LocalizedStrings.RegistrationViewModel_GetGroupTags_System, LocalizedStrings.SystemViewModel_GetTags_Webservice, LocalizedStrings.WebServicesViewModel_CreateMonSettingsView_Adresswechsel };
        }
    }
}
