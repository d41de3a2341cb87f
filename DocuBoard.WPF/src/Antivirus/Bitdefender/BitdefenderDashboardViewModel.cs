/*
 * Manages the Bitdefender API connection settings and the partner registration status on the
 * dashboard. On start, DoInitialize runs three steps in order: it loads the URL and key, checks
 * whether a partner company exists, and validates the credentials. Validation writes the
 * credentials back to the service and to local storage when it succeeds. The command that opens
 * partner registration depends on the status check, and it runs the check again after the dialog
 * closes. ConfigURL and ConfigAPIKey set APIDirty when they change, and this flag enables the
 * validate command again.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Castle.Core.Internal;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Company;
using Bitdefender.Net.Contracts.Enums;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender;
using Microsoft.VisualStudio.Threading;
using GarteRex.Common;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public class BitdefenderDashboardViewModel : RiverViewModel
    {
        private CipheredString _configUrl;
        private CipheredString _configApiKey;

        private bool _connectedToApi;

        private bool _isValidating;
        private bool _isRegisteredPartner;
        private bool _canOpenPartnerRegistration;
        private string _companyName;
        private readonly IBitdefenderService _bitdefender;
        private readonly IWindowManager _windowManager;
        private readonly ILocalInformationStorageService _localStorage;

        /// <summary>
        /// True when the credentials came from local storage and false when they came from the
        /// partner record. ValidateConfiguration uses it to decide whether the server needs an
        /// update.
        /// </summary>
        private bool LoadedLocally { get; set; }

        public string ConfigURL
        {
            get => _configUrl?.String ?? string.Empty;
            set
            {
                // Set returns true only for a changed value. Any real edit, including the one
                // LoadConfiguration makes at startup, marks the settings dirty.
                if (Set(ref _configUrl, value))
                    APIDirty = true;
            }
        }

        public string ConfigAPIKey
        {
            get => _configApiKey?.String ?? string.Empty;
            set
            {
                if (Set(ref _configApiKey, value)) APIDirty = true;
            }
        }

        public bool ConnectedToAPI
        {
            get => _connectedToApi;
            private set => Set(ref _connectedToApi, value);
        }

        /// <summary>
        /// Cleared only after a successful validation. Together with ConnectedToAPI, it decides
        /// whether the validate command can run.
        /// </summary>
        public bool APIDirty { get; set; }

        public bool IsValidating
        {
            get => _isValidating;
            private set => Set(ref _isValidating, value);
        }

        public bool IsRegisteredPartner
        {
            get => _isRegisteredPartner;
            set => Set(ref _isRegisteredPartner, value);
        }

        public bool CanOpenPartnerRegistration
        {
            get => _canOpenPartnerRegistration;
            set => Set(ref _canOpenPartnerRegistration, value);
        }

        /// <summary>
        /// Errors are swallowed here. If neither source gives usable values, the fields stay empty
        /// and the following validation fails.
        /// </summary>
        private async Task LoadConfiguration()
        {
            try
            {
                var localConfig = _localStorage.LoadLocalInformation<BitdefenderAPIConfigurationDTO>();
                {
                    // Local values are used only when both the URL and the key are non-empty. If
                    // either one is blank, the code falls back to the partner record on the
                    // server.
                    if (localConfig is not null
                        && !localConfig.APIUrl.IsNullOrEmpty()
                        && localConfig is not null
                        && !localConfig.APIKey.IsNullOrEmpty())
                    {
                        ConfigURL = localConfig.APIUrl;
                        ConfigAPIKey = localConfig.APIKey;
                        LoadedLocally = true;

                        return;
                    }
                }

                var response = await _bitdefender.GetCurrentPartner();

                // Partial server values are ignored, so both the host and the secret must be
                // present.
                if (response.APIHost is not null && response.APISecret is not null)
                {
                    ConfigURL = response.APIHost;
                    ConfigAPIKey = response.APISecret;
                    LoadedLocally = false;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// The registration button is enabled only while no partner exists. For example, a record
        /// with I3D 0, blank strings and no CustomerI3D counts as empty, so IsRegisteredPartner
        /// becomes false and CanOpenPartnerRegistration becomes true.
        /// </summary>
        private async Task CheckBitdefenderStatus()
        {
            try
            {
                var company = await _bitdefender.GetCurrentPartner();
                IsRegisteredPartner = !IsEmptyCompany(company);

                CanOpenPartnerRegistration = !IsRegisteredPartner;
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the partner is treated as unregistered.
                MessageManager.ShowError("Fehler beim Laden der Partnerinformation. Bitte prüfen Sie die API-Zugangsdaten.\n\n" + ex.Message, LocalizedStrings.Error_Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                IsRegisteredPartner = false;
            }
        }

        /// <summary>
        /// Tests the entered URL and key against the API and, on success, stores them both on the
        /// server and locally.
        /// </summary>
        private async Task ValidateConfiguration()
        {
            try
            {
                // IsValidating is driven through IsLoadingHelper only while the test call runs, so
                // the later server update is not covered by it.
                using (IsLoadingHelper.Set(x => IsValidating = x))
                {
                    ConnectedToAPI = await _bitdefender.TryValidateAPIConfig(ConfigURL, ConfigAPIKey);
                }
                if (ConnectedToAPI)
                {
                    var bdCompany = await _bitdefender.GetCurrentPartner();
                    // The server record is rewritten when the values did not come from local
                    // storage, or when they differ from it. For example, credentials loaded from
                    // the server give LoadedLocally false, so the update always runs after a
                    // successful validation.
                    if (!LoadedLocally || bdCompany.APIHost != ConfigURL || bdCompany.APISecret != ConfigAPIKey)
                    {
                        await _bitdefender.UpdateCurrentPartner(ConfigURL, ConfigAPIKey);
                    }

                    _localStorage.SaveLocalInformation(new BitdefenderAPIConfigurationDTO() { APIUrl = ConfigURL, APIKey = ConfigAPIKey });

                    // If the test returns false, APIDirty stays unchanged and the validate command
                    // stays enabled because ConnectedToAPI is false.
                    APIDirty = false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the update or the save, leaves the dashboard
                // in the disconnected state.
                ConnectedToAPI = false;
                MessageManager.ShowError("Fehler bei der Validierung. Bitte prüfen Sie die eingegebenen API-Zugangsdaten.\n\n" + e.Message, LocalizedStrings.Error_Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            } 
        }

        /// <summary>
        /// Opens the company creation dialog preset to the Partner type, without its database
        /// switch.
        /// </summary>
        private async Task OpenPartnerAccountCreation()
        {
            try
            {
                var viewModel = IoC.Get<BDCreateCompanyViewModel>();
                viewModel.InitializeWith(BitdefenderCompanyType.Partner);
                // Initialization is not awaited, so the dialog may show before it finishes
                // loading.
                viewModel.Initialize().Forget();
                viewModel.HideDBSwitch();

                var windowSettings = WindowSettings.WithSize(850, 680, 850, 680);

                var result = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

                // Runs after the dialog closes, so a newly created partner disables the
                // registration command. Errors from the whole sequence are swallowed.
                await CheckBitdefenderStatus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A null company, or one whose identifiers and credentials all hold default or blank
        /// values, counts as no registration. Any single filled field makes the company count as
        /// registered.
        /// </summary>
        private bool IsEmptyCompany(BitdefenderCompanyDTO company)
        {
            if (company != null)
            {
                return company.I3D == 0
                        && string.IsNullOrWhiteSpace(company.CompanyId)
                        && string.IsNullOrWhiteSpace(company.APIHost)
                        && string.IsNullOrWhiteSpace(company.APISecret)
                        && company.CustomerI3D is null;
            }

            return true;
        }

        public BitdefenderDashboardViewModel(IMessageManager messageManager, IBitdefenderService bitdefenderService, IWindowManager windowManager, ILocalInformationStorageService storageService) : base(messageManager, LocalizedStrings.BitdefenderDashboardTitle, WindowSettingsHelper.Medium)
        {
            // Only the service and the storage are guarded against null; the window manager is
            // stored as given.
            Guard.NotNull(bitdefenderService, nameof(bitdefenderService));
            Guard.NotNull(storageService, nameof(storageService));
            _bitdefender = bitdefenderService;
            _windowManager = windowManager;
            _localStorage = storageService;
        }

        public ICommand ValidateAPICommand { get; private set; }
        public ICommand RefreshStatusCommand { get; private set; }
        public ICommand OpenPartnerAccountCommand { get; private set; }
        public string CompanyName
        {
            get => _companyName;
            private set => Set(ref _companyName, value);
        }

        /// <summary>
        /// The order matters: validation reads the credentials that LoadConfiguration filled in,
        /// and it uses LoadedLocally, which that method set.
        /// </summary>
        protected sealed override async Task DoInitialize()
        {
            await LoadConfiguration();
            await CheckBitdefenderStatus();
            await ValidateConfiguration();
        }

        public sealed override void InitCommands()
        {
            base.InitCommands();

            // Validation is offered while there is no working connection or after any edit of the
            // URL or key.
            ValidateAPICommand = new AsyncCommand(ValidateConfiguration, () => !ConnectedToAPI || APIDirty);
            RefreshStatusCommand = new AsyncCommand(CheckBitdefenderStatus);
            OpenPartnerAccountCommand = new AsyncCommand(OpenPartnerAccountCreation, () => CanOpenPartnerRegistration);
        }

        protected override Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
