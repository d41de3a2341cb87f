/*
 * Runs the backup management screen. It finds the own account number, takes the user through
 * registration, opens a Comet admin session and a Wasabi connection, and builds a tree of
 * customers, sites, device kinds and devices from the customer, site, asset and backup stores.
 * Selecting a tree node replaces ContentView with a shell view model that matches the node's type.
 * Commands act on the selected node: they create Comet users and vaults, request install tokens,
 * revoke, reconnect or refresh devices, reset passwords and show OTPs. Most commands read the
 * model that Initialize assigns last, and ShowError throws after showing its message box, so a
 * failure reported through it ends the running operation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using CometBackupApi.Models;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using CometBackupApi.Responses;
using CometBackupApi.Services.Comet;
using CometBackupApi.Services.Wasabi;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Comet;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CometBackup.Helper;
using DocuBoard.WPF.Views.CometBackup.UiModels;
using DocuBoard.WPF.Views.CometBackup.Views.Branding;
using DocuBoard.WPF.Views.CometBackup.Views.CometServer;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView.ShowSiteCredentials;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerView;
using DocuBoard.WPF.Views.CometBackup.Views.RegistrationView;
using DocuBoard.WPF.Views.CometBackup.Views.Statistic;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using Microsoft.VisualStudio.Threading;
using Minio.DataModel;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow
{
    /// <summary>
    /// Caliburn screen whose working state is split between fields filled during Initialize and the
    /// item last selected in the tree. Commands and their can-execute checks read
    /// _selectedBackupTreeItem directly, so they always act on whatever node the tree assigned most
    /// recently.
    /// </summary>
    public sealed class CometBackupMainViewModel : Screen
    {
        private readonly DocuBoard.Contracts.Comet.ICometBackupService _backupService;
        private readonly CometBackupApi.Services.Comet.ICometService _cometService;
        private readonly DocuBoard.Contracts.Bradefen.ICustomerService _customerService;
        private readonly DocuBoard.Contracts.Bradefen.ICustomerSiteService _customerSiteService;
        private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        private readonly DocuBoard.Contracts.Bradefen.IAssetManagementServerService _serverService;
        private readonly DocuBoard.BL.Database.Contracts.ILocalInformationStorageService _localInformationStorageService;
        private readonly CometBackupApi.Services.Wasabi.IWasabiService _wasabiService;
        private readonly Caliburn.Micro.IWindowManager _windowManager;
        /// <summary>
        /// Set to false during Initialize just before the credential check, and feeds into
        /// CanAddServer.
        /// </summary>
        private bool _allowSelfManagement;
        /// <summary>
        /// Assigned only through BackupClient at the very end of Initialize.
        /// SaveInstallationRequested, CreateNewBackupUser, CreateCometVault, RefreshWasabiBuckets
        /// and RefreshDevices read this field directly, so they need a finished Initialize and fail
        /// on null before that.
        /// </summary>
        private DocuBoard.WPF.Views.CometBackup.Views.TreeView.BackupClientModel _backupClient;

        private bool _canAddServer;
        /// <summary>
        /// Filled by LoadCometAccount when the backup service returns an account.
        /// AddCometServerCommand can execute only once this is non-null, and SetDefaultTheme reads
        /// its DefaultThemeSet flag.
        /// </summary>
        private TaldaLia.Bradefen.WebServices.Entities.Comet.CometAccountDTO _cometAccount;
        private DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometShellViewModelBase _contentView;
        private bool _isLoading;
        /// <summary>
        /// Own account number resolved at the start of Initialize, from local storage or from the
        /// office service. It becomes part of Comet usernames, Wasabi bucket prefixes, DTOs and
        /// credential filters, so it must be non-zero before any of those run.
        /// </summary>
        private int _ownI3D;
        private DocuBoard.WPF.Views.CometBackup.Views.RegistrationView.RegistrationStatus _registrationStatus;
        private object _selectedBackupTreeItem;

        private string _loadingText;

        /// <summary>
        /// Raised right after ContentView is replaced by the device or customer shell, so that
        /// subscribers can merge the new view's ribbon into the window.
        /// </summary>
        public EventHandler MergeRibbonEvent;

        public CometBackupMainViewModel(DocuBoard.Contracts.Bradefen.ICustomerService customerService,
            Zenvirix.MVVM.Util.Interfaces.IMessageManager messageManager,
            CometBackupApi.Services.Wasabi.IWasabiService wasabiService,
            CometBackupApi.Services.Comet.ICometService cometService,
            DocuBoard.Contracts.Comet.ICometBackupService backupService,
            Caliburn.Micro.IWindowManager windowManager,
            DocuBoard.Contracts.Bradefen.ICustomerSiteService customerSiteService,
            DocuBoard.Contracts.Bradefen.IAssetManagementServerService serverService,
            DocuBoard.BL.Database.Contracts.ILocalInformationStorageService localInformationStorageService)
        {
            _customerService = customerService;
            _messageManager = messageManager;
            _wasabiService = wasabiService;
            _cometService = cometService;
            _backupService = backupService;
            _windowManager = windowManager;
            _customerSiteService = customerSiteService;
            _serverService = serverService;
            _localInformationStorageService = localInformationStorageService;
            DisplayName = RMM_T.Backup;
            InitCommands();
            // Starting state shown before Initialize runs. The registration loop in Initialize
            // overwrites it with the result of LoadCometAccount.
            RegistrationStatus = RegistrationStatus.RegistrationRequired;
            // Each constructed instance adds its own handlers to these static helper events. Any
            // code that raises them reaches every live instance.
            RmmBackupEventHelper.UpdateUserprofileWithAdminSession += RmmBackupEventHelperOnUpdateUserprofileWithAdminSession;
            RmmBackupEventHelper.ForceApplyRetentionPolicy += ForceApplyRetentionPolicy;
        }

        /// <summary>
        /// Async void event handler that applies retention rules and then reindexes vaults for
        /// every pairing of destination and device. With 2 destinations and 3 devices each phase
        /// starts 6 thread-pool tasks. Reindexing starts only after all retention tasks have
        /// finished.
        /// </summary>
        private async void ForceApplyRetentionPolicy(object sender, EventArgs e)
        {
            // Other event argument types are ignored silently.
            if (e is ForceApplyRetentionPolicyEventArgs ee)
            {
                var jobs = new List<Task>();
                foreach (var destination in ee.DestinationGuid)
                {
                    foreach (var deviceGuid in ee.DeviceGuids)
                    {
                        jobs.Add(Task.Run(async () => await _cometService.ApplyRetentionRulesToLiveConnectedDevice(deviceGuid,
                             destination)));
                    }
                }

                // If any retention task faults, WhenAll rethrows and the reindex phase below does
                // not start.
                await Task.WhenAll(jobs);


                // Builds a fresh list so that the second WhenAll waits only for the reindex tasks.
                jobs = new List<Task>();
                foreach (var destination in ee.DestinationGuid)
                {
                    foreach (var deviceGuid in ee.DeviceGuids)
                    {
                        jobs.Add(Task.Run(async () => await _cometService.ReindexVaultForLiveConnectedDevice(
                            deviceGuid, destination)));
                    }
                }

                await Task.WhenAll(jobs);
            }
        }

        /// <summary>
        /// Hands the policy and profile update to the thread pool and returns at once. The raising
        /// code therefore does not wait for the update and sees none of its errors.
        /// </summary>
        private void RmmBackupEventHelperOnUpdateUserprofileWithAdminSession(object sender, EventArgs e)
        {
            if (e is UpdateUserprofileWithAdminSessionEventArgs ee)
            {
                // The task is discarded, so an exception from SetUiPolicy (ShowError included)
                // goes to no caller.
                _ = Task.Run(async () => await SetUiPolicy(ee.TargetUser, ee.UserProfile, ee.PreventUi));
            }
        }

        /// <summary>
        /// Keeps a Comet policy named after the target user whose PreventOpenAppUI equals the
        /// requested UI state, then links the user's profile to that policy and asks listeners to
        /// refresh. Failures in listing or updating policies end the method through ShowError.
        /// </summary>
        private async Task SetUiPolicy(string targetUser, UserProfileConfig userProfile, bool newUiState)
        {
            var usernamePolicies = await _cometService.ListAllPolicies();
            if (!usernamePolicies.IsSuccess)
            {
                ShowError(usernamePolicies.Message);
                return;
            }

            // Policies are keyed by name, and the user name serves as the key. When no entry
            // matches, FirstOrDefault yields a default pair whose Value is null, which selects the
            // creation branch below.
            var currentUserPolicies = usernamePolicies.Data.FirstOrDefault(x => x.Key == targetUser);
            if (currentUserPolicies.Value is not null)
            {
                currentUserPolicies.Value.Policy.PreventOpenAppUI = newUiState;
                var updatePolicy = await _cometService.UpdatePolicy(currentUserPolicies.Key, currentUserPolicies.Value);
                if (!updatePolicy.IsSuccess)
                {
                    ShowError(updatePolicy.Message);
                    return;
                }
            }
            else
            {
                // No policy exists for this user yet, so a new one is stored under the user name
                // with only PreventOpenAppUI set.
                var updatePolicy =
                    await _cometService.UpdatePolicy(targetUser, new GroupPolicy()
                    {
                        Description = "Policy for User " + targetUser,
                        Policy = new UserPolicy
                        {
                            PreventOpenAppUI = newUiState
                        }
                    });
                if (!updatePolicy.IsSuccess)
                {
                    ShowError(updatePolicy.Message);
                    return;
                }
            }

            // The policy name equals the user name, so the profile points at the policy just
            // written. A null user name is stored as an empty policy id.
            userProfile.PolicyID = targetUser ?? string.Empty;
            await _cometService.SetUserProfile(targetUser, userProfile);
            // Raised only after the profile save, so listeners reload a profile that already
            // carries the new PolicyID.
            RmmBackupEventHelper.InvokeRefreshProfile(this, EventArgs.Empty);
        }

        public bool AllowSelfManagement
        {
            get => _allowSelfManagement;
            set => Set(ref _allowSelfManagement, value);
        }

        public bool CanAddServer
        {
            get => _canAddServer;
            set => Set(ref _canAddServer, value);
        }

        public DocuBoard.WPF.Views.CometBackup.Views.RegistrationView.RegistrationStatus RegistrationStatus
        {
            get => _registrationStatus;
            set => Set(ref _registrationStatus, value);
        }

        public bool ShowPendingScreen
        {
            get => _showPendingScreen;
            set => Set(ref _showPendingScreen, value);
        }

        public DocuBoard.WPF.Views.CometBackup.Views.TreeView.BackupClientModel BackupClient
        {
            get => _backupClient;
            set => Set(ref _backupClient, value);
        }

        /// <summary>
        /// Assigning a node dispatches on its runtime type and starts building the matching shell
        /// view without awaiting it. The switch runs on every assignment, even when the same node
        /// is set again, so reselecting a node rebuilds its view.
        /// </summary>
        public object SelectedBackupTreeItem
        {
            get => _selectedBackupTreeItem;
            set
            {
                Set(ref _selectedBackupTreeItem, value);
                switch (_selectedBackupTreeItem)
                {
                    case ManagedBackupClientsModel x:
                        
                        GetManagedBackupClientShellViewModel(x).Forget();
                        return;
                    case MspCustomerClient x:
                        GeMspCustomerClientShellViewModel(x).Forget();
                        return;
                    case MspCustomerDevices x:
                        GetMspCustomerDevicesShellViewModel(x).Forget();
                        return;
                    // Device kind groups have no shell of their own, so selecting one clears the
                    // content area the same way an unknown type does.
                    case DeviceKinds _:
                        ClearView().Forget();
                        return;
                    default:
                        ClearView().Forget();
                        break;
                }
            }
        }

        /// <summary>
        /// Deactivates the current shell with close set to true before dropping it, so the old view
        /// model is closed and not merely hidden.
        /// </summary>
        public async Task ClearView()
        {
            if (ContentView is not null)
            {
                await ContentView.DeactivateAsync(true);
            }
            ContentView = null;
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string LoadingText
        {
            get => _loadingText;
            set => Set(ref _loadingText, value);
        }

        private bool _registrationCanceled;
        private string _searchText;
        private bool _showPendingScreen;

        public string SearchText
        {
            get => _searchText;
            set
            {
                if (string.Equals(_searchText, value))
                {
                    return;
                }

                _searchText = value;
                SearchTree(_searchText);
            }
        }

        public DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometShellViewModelBase ContentView
        {
            get => _contentView;
            set => Set(ref _contentView, value);
        }

        public ICommand AddCometServerCommand { get; set; }
        public ICommand ActivateBackupCommend { get; set; }
        public ICommand CreateNewInstallTokenForDeviceCommand { get; set; }
        public ICommand OpenBrandingConfigurationCommand { get; set; }
        public ICommand DownloadClientCommand { get; set; }
        public ICommand ResetUserPasswordCommand { get; set; }
        public ICommand RevokeDeviceCommand { get; set; }
        public ICommand RefreshDevicesCommand { get; set; }
        public ICommand ShowAdminOtpCommand { get; set; }
        public ICommand ShowRmmCustomerStatisticCommand { get; set; }
        public ICommand ReconnectSelectedDeviceCommand { get; set; }

        /// <summary>
        /// Builds the whole screen in a fixed order: account number, registration, credentials,
        /// admin session with OTP, theme, Wasabi buckets, customers, devices and stored Comet
        /// clients. BackupClient is assigned last. An early return leaves BackupClient null, which
        /// keeps the commands that depend on it disabled.
        /// </summary>
        public async Task Initialize()
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = RMM_T.LoadingDataFromServer;

                // Uses a cached office account number when one is stored. Otherwise the number is
                // fetched from the office service and cached, so later starts skip that call.
                var states = _localInformationStorageService.LoadLocalInformation<RmmBackupStoredLocalInformation>();
                if (states.OfficeAccountId > 0)
                {
                    _ownI3D = states.OfficeAccountId;
                }
                else
                {
                    // A failed call, or a result of zero or less, ends Initialize through
                    // ShowError. Only a positive number is saved to local storage.
                    var getI3dResult = await _backupService.GetOwnAccountI3DFromOffice();
                    if (getI3dResult.IsSuccess && getI3dResult.Data > 0)
                    {
                        _ownI3D = getI3dResult.Data;
                        _localInformationStorageService.SaveLocalInformation(new RmmBackupStoredLocalInformation{OfficeAccountId = _ownI3D});
                    }
                    else
                    {
                        ShowError(RMM_T.CouldNotLoadI3d + getI3dResult.Message);
                        return;
                    }
                }
                
                while (_ownI3D == 0)
                {
                    await Task.Delay(50);
                }

                // Repeats the account check until the user registers or cancels. LoadCometAccount
                // returns RegistrationRequired when the account query fails or the registration
                // dialog closes without success, and the cancel callback sets
                // _registrationCanceled to leave the loop.
                do
                {
                    if (_ownI3D == 0)
                    {
                        _messageManager.ShowError(RMM_T.ErrorCurrentCustomerCouldNotBeLoaded,
                            LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    RegistrationStatus = await LoadCometAccount();
                    if (_registrationCanceled)
                    {
                        return;
                    }
                } while (RegistrationStatus == RegistrationStatus.RegistrationRequired);

                // A registration submitted in the dialog leaves the account waiting, so only the
                // pending screen is shown and no server connections are made.
                if (RegistrationStatus == RegistrationStatus.RegistrationPending)
                {
                    ShowPendingScreen = true;
                    return;
                }

                AllowSelfManagement = false;
                // Both loaders show their own error and return null on failure. A null here means
                // the credentials are not available yet.
                var cometCredentials = await LoadCometCredentials(false);
                var wasabiCredentials = await LoadWasabiCredentials();
                CanAddServer = AllowSelfManagement && (cometCredentials is null || wasabiCredentials is null);

                // With the account registered but either credential set missing, the account is
                // treated as pending and the pending screen is shown.
                if (wasabiCredentials is null || cometCredentials is null)
                {
                    if (RegistrationStatus != RegistrationStatus.RegistrationDone)
                    {
                        return;
                    }

                    RegistrationStatus = RegistrationStatus.RegistrationPending;
                    ShowPendingScreen = true;
                    return;
                }

                // A blank OTP makes CreateCometAdminSession log in without TOTP, otherwise with
                // TOTP.
                var totpResult = await _backupService.GetCometAdminOtp(cometCredentials.I3D);
                var backupModel = CreateBackupModel(_ownI3D, cometCredentials, wasabiCredentials);
                var cometConnectResult = await CreateCometAdminSession(backupModel, totpResult.Data);
                // On a failed login, the credentials are reloaded with ForceLoadFromOffice set and
                // the OTP is fetched again for their I3D before one retry. The retry's result is
                // not checked here.
                if (cometConnectResult.IsError)
                {
                    cometCredentials = await LoadCometCredentials(true);
                    backupModel = CreateBackupModel(_ownI3D, cometCredentials, wasabiCredentials);
                    totpResult = await _backupService.GetCometAdminOtp(cometCredentials.I3D);
                    await CreateCometAdminSession(backupModel, totpResult.Data);
                }

                // A blank OTP means no admin secret is stored, so a new TOTP secret is generated,
                // saved and validated, and the admin session is re-created with it.
                if (string.IsNullOrWhiteSpace(totpResult.Data))
                {
                    await TryGenerateNewTotp(cometCredentials.I3D, backupModel);
                }

                // The theme, buckets and tree all need the admin session opened above. The tree
                // steps run in order: customers and sites first, then devices attached to those
                // sites, then the stored Comet clients matched onto the sites.
                await SetDefaultTheme(_cometAccount.DefaultThemeSet);

                await ConnectAndLoadBucketsWasabiStorage(backupModel);
                var backupClients = await LoadCustomerAndCreateBackupModel();

                await LoadAndAddDevices(backupClients);
                backupModel.BackupClients = backupClients;
                await LoadExistingCometClients(backupModel);
                // Assigned last so that the tree and the commands that read BackupClient see a
                // fully built model.
                BackupClient = backupModel;
            }
        }

        /// <summary>
        /// Wires the commands to their handlers and can-execute checks. Most checks look at the
        /// current tree selection or at whether Initialize has produced BackupClient or
        /// _cometAccount.
        /// </summary>
        private void InitCommands()
        {
            AddCometServerCommand = new AsyncCommand(AddCometServer,
                () => _cometAccount is not null);
            ActivateBackupCommend = new AsyncCommand(ActivateBackup, CanActivateBackup);
            CreateNewInstallTokenForDeviceCommand = new AsyncCommand(CreateNewInstallTokenForDevice, CanCreateNewToken);
            DownloadClientCommand = new AsyncCommand(DownloadClient);
            ResetUserPasswordCommand = new AsyncCommand(ResetUserPassword, CanExecuteMethod);
            OpenBrandingConfigurationCommand = new DelegateCommand(OpenBrandingConfiguration, () => !IsLoading);
            RevokeDeviceCommand = new AsyncCommand(RevokeDevice, CanRevokeDevice);
            RefreshDevicesCommand = new AsyncCommand(RefreshDevices);
            // Needs the model built by Initialize, because the handler reads the admin I3D from
            // its Comet credentials.
            ShowAdminOtpCommand = new AsyncCommand(ShowAdminOtp, () => BackupClient?.CometCredentials is not null);
            ShowRmmCustomerStatisticCommand = new AsyncCommand(ShowRmmCustomerStatistic, CanShowRmmCustomerStatistic);
            ReconnectSelectedDeviceCommand = new AsyncCommand(ReconnectSelectedDevice,
                () => _selectedBackupTreeItem is MspCustomerDevices);
        }

        /// <summary>
        /// Works only on a device that already has a Comet device GUID. The device I3D is sent as a
        /// one-element list, and only a failed result is reported.
        /// </summary>
        private async Task ReconnectSelectedDevice()
        {
            if (_selectedBackupTreeItem is not MspCustomerDevices selectedDevice || 
                string.IsNullOrWhiteSpace(selectedDevice.CometDeviceGuid))
            {
                ShowError(LocalizedStrings.CometBackupMainViewModel_ReconnectSelectedDevice_Geraet_wurde_noch_nicht_eingerichtet);
                return;
            }
            var reconnectResult = await _backupService.ReconnectRmmBackupDeviceToRmmBackupAccount(selectedDevice.DeviceI3D.ObjectToList());
            if (!reconnectResult.IsSuccess)
            {
                ShowError(reconnectResult.Message);
            }
        }
        
        /// <summary>
        /// Collects each customer's number and name pair and shows the statistics window before its
        /// data loads. Initialize on the window model is awaited after the window is already open.
        /// </summary>
        private async Task ShowRmmCustomerStatistic()
        {
            var list = BackupClient.BackupClients.Select(x => (x.MspCustomerI3D, x.CustomerName)).ToList();
            var model = IoC.Get<RmmBackupCustomerStatisticViewModel>();
            _windowManager.ShowRiverWindowAsync(model).Forget();
            await model.Initialize(list);
        }

        private void SearchTree(string searchText)
        {
            var hide = BackupClient is not null && !BackupClient.BackupClients.EmptyIfNull().Any();
        }
        
        /// <summary>
        /// Fetches the admin OTP and shows it in a dialog without waiting for it to close. The
        /// dialog receives a callback that fetches a new OTP for the same admin I3D on demand.
        /// </summary>
        private async Task ShowAdminOtp()
        {
            var result = await _backupService.GetCometAdminOtp(BackupClient.CometCredentials.I3D);
            if (!result.IsSuccess)
            {
                ShowError(result.Message);
                return;
            }

            // When a refresh fails, the error box is shown but the callback still returns
            // refreshResult.Data to the dialog.
            var model = new SiteCredentialsViewModel(result.Data, _messageManager, async () =>
            {
                var refreshResult = await _backupService.GetCometAdminOtp(BackupClient.CometCredentials.I3D);
                if (refreshResult.IsError)
                {
                    _messageManager.ShowError(refreshResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                }

                return refreshResult.Data;
            });

            IoC.Get<IWindowManager>().ShowRiverDialogAsync(model).Forget();
        }

        /// <summary>
        /// Initialization and window display both start without being awaited, so the window may
        /// open before the branding data has loaded.
        /// </summary>
        private void OpenBrandingConfiguration()
        {
            var viewModel = new RmmBackupBrandingViewModel(_messageManager, _cometService);
            viewModel.Initialize().Forget();
            _windowManager.ShowRiverWindowAsync(viewModel).Forget();
        }

        private bool CanRevokeDevice()
        {
            if (SelectedBackupTreeItem is not MspCustomerDevices selectedDevice)
                return false;
            return !string.IsNullOrWhiteSpace(selectedDevice.CometDeviceGuid);
        }

        /// <summary>
        /// Removes the selected device's backup after a confirmation. If the device has a live
        /// connection, the client is first uninstalled through it, then the device is revoked for
        /// the site's Comet user, and finally the stored device record is removed and the local
        /// GUID cleared. A failure shows an error and stops before the stored record is touched.
        /// </summary>
        private async Task RevokeDevice()
        {
            if (SelectedBackupTreeItem is not MspCustomerDevices device)
                return;

            var messageBoxResult =
                _messageManager.Show(RMM_T.DeviceWillBeRemovedWantToContinue, RMM_T.RemoveDevice,
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (messageBoxResult != MessageBoxResult.Yes)
            {
                return;
            }

            // The live connection list decides between uninstall-then-revoke and a direct revoke.
            var getConnectedDevices = await _cometService.ListConnectedDevices();
            if (!getConnectedDevices.IsSuccess)
            {
                _messageManager.ShowError(
                    !getConnectedDevices.IsSuccess ? getConnectedDevices.Message : RMM_T.CouldNotRemoveDevice,
                    LocalizedStrings.Error,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else if (!getConnectedDevices.Data.EmptyIfNull().Any())
            {
                // With no live connections at all, a second warning and confirmation are shown
                // before the device is revoked directly.
                if (!ErrorMessageBox())
                {
                    return;
                }

                var revokeDevice =
                    await _cometService.RevokeDevice(device.CustomerClient.Username, device.CometDeviceGuid);

                if (revokeDevice.IsSuccess)
                {
                    await DeleteInfoInWebsocket();
                    return;
                }

                _messageManager.ShowError(revokeDevice.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            else
            {
                // Connection keys are matched by the device ID the connection reports, compared
                // with the stored Comet device GUID.
                var activeDevice = getConnectedDevices.Data.FirstOrDefault(x => x.Value.DeviceID == device.CometDeviceGuid);

                // No match returns a default pair whose Key is null, which counts as blank here.
                // The device then goes through the same second confirmation and direct revoke.
                if (string.IsNullOrWhiteSpace(activeDevice.Key))
                {
                    if (!ErrorMessageBox())
                    {
                        return;
                    }

                    var revokeDevice =
                        await _cometService.RevokeDevice(device.CustomerClient.Username, device.CometDeviceGuid);

                    if (!revokeDevice.IsSuccess)
                    {
                        _messageManager.ShowError(revokeDevice.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return;
                    }
                }
                else
                {
                    // A live connection uninstalls the client first. The device is revoked only
                    // when the call succeeds and also carries status 200.
                    var uninstallDevice = await _cometService.UninstallDevice(activeDevice.Key);
                    if (!uninstallDevice.IsSuccess || uninstallDevice.Data?.Status != 200)
                    {
                        _messageManager.ShowError(RMM_T.UninstallFailedPleaseTryAgain, LocalizedStrings.Error,
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    // Waits five seconds between a successful uninstall and the revoke call.
                    await Task.Delay(5_000);
                    var revokeDevice =
                        await _cometService.RevokeDevice(device.CustomerClient.Username, device.CometDeviceGuid);

                    if (!revokeDevice.IsSuccess)
                    {
                        _messageManager.ShowError(revokeDevice.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return;
                    }
                }

                // Reached only after a successful revoke in either branch of the connected list.
                await DeleteInfoInWebsocket();
            }

            // Shows a warning box, then asks a Yes/No question. Only Yes lets the revoke go on.
            bool ErrorMessageBox()
            {
                _messageManager.ShowError(RMM_T.AttentionCustomerIsCurrentlySignedInNow, LocalizedStrings.Error,
                    MessageBoxButton.OK, MessageBoxImage.Hand);

                var continueMessage =
                    _messageManager.Show(RMM_T.AreYouSureThatYouWantToDeleteThisCustomersDevice,
                        RMM_T.RemoveDevice, MessageBoxButton.YesNo, MessageBoxImage.Question);
                return continueMessage == MessageBoxResult.Yes;
            }

            // Removes the stored backup record for this device and GUID, and clears the GUID in
            // the tree model afterwards. Clearing it makes CanRevokeDevice false and allows
            // activation again for this device.
            async Task DeleteInfoInWebsocket()
            {
                var requestedBackupInformation = await _backupService.GetBackupDeviceInformation(
                    new BackupDeviceInformationFilter()
                        { DeviceI3D = device.DeviceI3D, BackupDeviceGuid = device.CometDeviceGuid });
                // Deletes only when the filter matches exactly one record. Zero or several matches
                // leave the store and the local GUID unchanged.
                if (!requestedBackupInformation.IsSuccess ||
                    requestedBackupInformation.Data?.Count != 1)
                {
                    return;
                }

                var deleteBackupDeviceInformation =
                    await _backupService.DeleteBackupDeviceInformation(
                        requestedBackupInformation.Data.FirstOrDefault()!);
                if (!deleteBackupDeviceInformation.IsSuccess)
                {
                    return;
                }

                // The in-memory GUID is cleared only after the stored record is gone, so the tree
                // never shows a device as free while its record remains.
                device.CometDeviceGuid = string.Empty;
            }
        }

        /// <summary>
        /// Creates a new admin TOTP secret on the Comet server and stores it for this admin I3D. It
        /// then checks that the stored secret yields a code the server accepts, and re-creates the
        /// admin session with that code. The key is cut from the returned URL: the last
        /// '&amp;'-separated part, then the text after its last '='. For "a?x=1&amp;secret=ABC"
        /// that gives "ABC". Every failure returns silently and leaves the current session as it
        /// is.
        /// </summary>
        private async Task TryGenerateNewTotp(int i3d, BackupClientModel backupClientModel)
        {
            var secretKeyResult = await _cometService.GenerateNewTotpSecret();
            if (!secretKeyResult.IsSuccess)
            {
                return;
            }

            //Get Key from url
            var secretKey = secretKeyResult.Data.URL.Split('&').LastOrDefault()?.Split('=').LastOrDefault();

            //Save Key
            var saveResult = await _backupService.SaveOrUpdateCometAdminSecretKey(
                new CometBackupSecretKeysDTO()
                {
                    SecretKey = secretKey,
                    CustomerI3D = _ownI3D,
                    BackupAdminI3D = i3d
                });
            if (!saveResult.IsSuccess)
            {
                return;
            }

            //Get Otp
            var totpResult = await _backupService.GetCometAdminOtp(i3d);

            //Validate Otp
            var validateTotp = await _cometService.ValidateTotp(totpResult.Data);
            // The OTP is computed by the backup service from the secret just saved, so a
            // successful validation confirms that the stored secret matches the server's.
            if (!validateTotp.IsSuccess)
            {
                return;
            }

            //Recreate Session
            await _cometService.CreateCometConnectionWithTotp(backupClientModel.CometCredentials.ServerAddress,
                backupClientModel.CometCredentials.User, backupClientModel.CometCredentials.Password,
                SessionType.Admin, totpResult.Data);
        }

        /// <summary>
        /// Password reset is offered only for a selected site that already has a stored password.
        /// </summary>
        private bool CanExecuteMethod()
        {
            if (_selectedBackupTreeItem is not MspCustomerClient client)
            {
                return false;
            }

            return !string.IsNullOrWhiteSpace(client.Password) && !string.IsNullOrWhiteSpace(client.Password);
        }

        /// <summary>
        /// Replaces the site user's password on the Comet server first, then in the tree model,
        /// then in the stored Comet client record. The stored record is found by customer number
        /// and username.
        /// </summary>
        private async Task ResetUserPassword()
        {
            var client = _selectedBackupTreeItem as MspCustomerClient;
            var newPassword = new PasswordHelper().CreatePassword();
            var result = await _cometService.ResetUserPassword(client?.Username, newPassword);
            if (!result.IsSuccess)
            {
                ShowError(result.Message);
                return;
            }
            
            client.Password = newPassword;

            var getResult = await _backupService.GetCometClients(new CometClientsFilter()
            {
                MspCustomerI3D = client.MspCustomerI3D,
                Username = client.Username
            });

            // The new password is written back only when exactly one stored record matches. Zero
            // or several matches are reported as a save failure.
            if (!getResult.IsSuccess || getResult.Data.Count != 1)
            {
                ShowError(!getResult.IsSuccess ? getResult.Message : RMM_T.CouldNotSaveClient);
                return;
            }
            getResult.Data.First().Password = newPassword;
            var saveResult = await _backupService.SaveOrUpdateCometClients(getResult.Data);
            if (!saveResult.IsSuccess)
            {
                ShowError(saveResult.Message);
            }
        }

        /// <summary>
        /// A device can be activated when it has neither a pending install request nor a Comet
        /// device GUID. Higher tree levels are enabled when any device below them qualifies. A
        /// customer checks all sites, device kinds and devices.
        /// </summary>
        private bool CanActivateBackup()
        {
            if (_selectedBackupTreeItem is null) return false;

            switch (_selectedBackupTreeItem)
            {
                case MspCustomerDevices x:
                    return !x.HasInstallationRequested && string.IsNullOrWhiteSpace(x.CometDeviceGuid);
                case DeviceKinds x:
                    return x.Devices.Any(x => !x.HasInstallationRequested && string.IsNullOrWhiteSpace(x.CometDeviceGuid));
                case MspCustomerClient client:
                    return client.DeviceKinds.SelectMany(x => x.Devices).Any(x => !x.HasInstallationRequested && string.IsNullOrWhiteSpace(x.CometDeviceGuid));
                case ManagedBackupClientsModel client:
                    return client.MspCustomerClients.SelectMany(x=> x.DeviceKinds).SelectMany(x => x.Devices).Any(x => !x.HasInstallationRequested && string.IsNullOrWhiteSpace(x.CometDeviceGuid));
                default: return false;
            }
        }

        /// <summary>
        /// Downloads the Comet client into a folder read from the current user's Explorer Shell
        /// Folders registry key, then opens that folder.
        /// </summary>
        private async Task DownloadClient()
        {
            string downloadFolderPath;
            try
            {
                downloadFolderPath = Microsoft.Win32.Registry
                    .GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders",
                        "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty).ToString();
            }
            catch
            {
                // GetValue returns null when the key is missing, and ToString then throws. The
                // catch turns that, or any other registry error, into the Desktop path.
                downloadFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            await _cometService.DownloadClient(downloadFolderPath);
            // Process.Start on a folder path opens it in the shell.
            Process.Start(downloadFolderPath);
        }

        /// <summary>
        /// A new token is offered only for a device still waiting for installation: no GUID yet and
        /// an install request already stored.
        /// </summary>
        private bool CanCreateNewToken()
        {
            var selectedDevice = _selectedBackupTreeItem as MspCustomerDevices;
            return selectedDevice is not null && string.IsNullOrWhiteSpace(selectedDevice.CometDeviceGuid) &&
                   selectedDevice.HasInstallationRequested;
        }

        /// <summary>
        /// Requests an install token with the site's Comet username and password. Success needs
        /// three things: a successful call, a non-blank token and status 200. Any other outcome
        /// goes through ShowError, which throws, so callers see an exception and not the error
        /// result.
        /// </summary>
        private async Task<Result<InstallToken>> CreateNewInstallToken(
            MspCustomerDevices deviceToRenew)
        {
            var tokenResult = await _cometService.CreateInstallToken(deviceToRenew.CustomerClient.Username,
                deviceToRenew.CustomerClient.Password);
            if (tokenResult.IsSuccess)
            {
                if (!string.IsNullOrWhiteSpace(tokenResult.Data?.InstallToken?.Token))
                {
                    if (tokenResult.Data?.Status == 200)
                    {
                        return Result<InstallToken>.AsSuccess(tokenResult.Data.InstallToken);
                    }
                }
            }

            // Joins the call message and the server's own message on two lines for the error box.
            ShowError(tokenResult.Message + Environment.NewLine + tokenResult.Data?.Message);
            return Result<InstallToken>.AsError(tokenResult.Message);
        }

        /// <summary>
        /// Requests a fresh token for a selected device that is waiting for installation and stores
        /// it as a new install request. Loading state is shown during the operation.
        /// </summary>
        private async Task CreateNewInstallTokenForDevice()
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = $"{RMM_T.CreateNewTokenForDevice}{RMM_T.PleaseWait}";

                if (_selectedBackupTreeItem is not MspCustomerDevices selectedDevice)
                {
                    ShowError(RMM_T.CouldNotSaveDeviceInformationIntoTheDatabaseForInstallation);
                    return;
                }

                var requestedInstallToken = await CreateNewInstallToken(selectedDevice);
                if (!requestedInstallToken.IsSuccess)
                {
                    return;
                }

                await SaveInstallationRequested(new List<(MspCustomerDevices deviceI3D, InstallToken installToken)>()
                {
                    (selectedDevice, requestedInstallToken.Data)
                });
            }
        }

        /// <summary>
        /// Turns each device and token pair into an install request record and saves all of them in
        /// one call. Each record gets the device I3D, the token, its expiry, the admin server
        /// address and the site's Comet client I3D.
        /// </summary>
        private async Task<Result> SaveInstallationRequested(
            IEnumerable<(MspCustomerDevices device, InstallToken installToken)> requests)
        {
            // ExpireTime is a Unix timestamp and is converted to a DateTime for ValidUntil. The
            // server address comes from _backupClient, so Initialize must have finished.
            var saveList = requests.Select(request => new RequestedBackupInstallationDTO
            {
                DeviceI3D = request.device.DeviceI3D,
                InstallToken = request.installToken.Token,
                ValidUntil = request.installToken.ExpireTime.UnixTimeStampToDateTime(),
                ServerAddress = _backupClient.CometCredentials.ServerAddress,
                CometClientI3D = request.device.CustomerClient.MspClientI3D
            }).ToList();

            var saveRequestedBackupInformation =
                await _backupService.SaveOrUpdateRequestedBackupInstallation(saveList);
            if (saveRequestedBackupInformation.IsSuccess)
                return Result.AsSuccess();

            ShowError(saveRequestedBackupInformation.Message);
            return Result.AsError(saveRequestedBackupInformation.Message);
        }

        /// <summary>
        /// Activates backup for every eligible device below the selected node. A customer, site,
        /// kind or single device each use their own routine. CanActivateBackup keeps the command
        /// disabled for other node types.
        /// </summary>
        private async Task ActivateBackup()
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = $"{RMM_T.CreateNewTokenForDevice}{RMM_T.PleaseWait}";

                switch (_selectedBackupTreeItem)
                {
                    case ManagedBackupClientsModel customer:
                        await ActivateBackupForCustomer(customer);
                        return;

                    case MspCustomerClient site:
                        await ActivateBackupForSite(site);
                        return;

                    case DeviceKinds kind:
                        await ActivateBackupForDeviceKind(kind);
                        return;

                    case MspCustomerDevices device:
                        await ActivateBackupForDevice(device);
                        return;

                    // Reached only for node types that none of the cases above cover.
                    default:
                        throw new ArgumentException(
                            $"ActivateBackup can only be applied backup model with a device type or kind type. Type of {_selectedBackupTreeItem.GetType()} ist not supported.");
                }
            }
        }

        /// <summary>
        /// Collects the kind's devices that have no GUID and no install request, asks for one
        /// confirmation with their count, and activates them one after another.
        /// </summary>
        private async Task ActivateBackupForDeviceKind(DeviceKinds kind)
        {
            var devices = kind.Devices.Where(x =>
                string.IsNullOrWhiteSpace(x.CometDeviceGuid) && !x.HasInstallationRequested).ToList();
            if (!devices.Any())
            {
                _messageManager.Show(RMM_T.NoDevicesFoundToActivate, LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            var continueMessageBoxResult =
                _messageManager.Show(string.Format(RMM_T.AmountDevicesToActivateContinue, devices.Count),
                    RMM_T.ActivateDevices, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // Only an explicit No cancels; the YesNo box otherwise continues.
            if (continueMessageBoxResult == MessageBoxResult.No)
            {
                return;
            }

            foreach (var item in devices)
            {
                await ActivateBackupForDevice(item);
            }
        }

        /// <summary>
        /// Counts the eligible devices across all of the customer's sites, confirms once with that
        /// total, and then activates site by site.
        /// </summary>
        private async Task ActivateBackupForCustomer(ManagedBackupClientsModel customer)
        {
            var deviceKinds = customer.MspCustomerClients.SelectMany(x => x.DeviceKinds.SelectMany(x => x.Devices))
                .Where(x => string.IsNullOrWhiteSpace(x.CometDeviceGuid) && !x.HasInstallationRequested).ToList();
            if (!deviceKinds.Any())
            {
                _messageManager.Show(RMM_T.NoDevicesFoundToActivate, LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            var continueMessageBoxResult =
                _messageManager.Show(string.Format(RMM_T.AmountDevicesToActivateContinue, deviceKinds.Count),
                    RMM_T.ActivateDevices, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (continueMessageBoxResult == MessageBoxResult.No)
            {
                return;
            }

            // Every site of the customer is processed, including the "no site" entry. The
            // confirmation was already given for the total count, so the per-site boxes are
            // suppressed. A site with nothing to activate is skipped in ActivateBackupForSite.
            foreach (var clients in customer.MspCustomerClients)
            {
                await ActivateBackupForSite(clients, false);
            }
        }

        /// <summary>
        /// Activates every eligible device of one site. Missing Comet credentials or a missing
        /// vault are created once for the site before tokens are requested. When withMessageBox is
        /// false, the empty-site message and the confirmation are skipped, as the customer-level
        /// call already confirmed the total.
        /// </summary>
        private async Task ActivateBackupForSite(MspCustomerClient site, bool withMessageBox = true)
        {
            var devicesWithoutBackup = site.DeviceKinds
                .SelectMany(x => x.Devices)
                .Where(x => string.IsNullOrWhiteSpace(x.CometDeviceGuid) && !x.HasInstallationRequested)
                .ToList();

            if (withMessageBox)
            {
                if (!devicesWithoutBackup.Any())
                {
                    _messageManager.Show(RMM_T.NoDevicesFoundToActivate, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);
                    return;
                }

                var continueMessageBoxResult =
                    _messageManager.Show(string.Format(RMM_T.AmountDevicesToActivateContinue, devicesWithoutBackup.Count),
                        RMM_T.ActivateDevices, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (continueMessageBoxResult == MessageBoxResult.No)
                {
                    return;
                }
            }

            // Without message boxes a site with nothing to activate is skipped silently.
            if (!devicesWithoutBackup.Any())
            {
                return;
            }

            // A site with username and password but no DestinationGuid gets only a vault for its
            // existing user. A site missing either username or password gets a new user and a
            // vault, even if a vault is already recorded.
            var createCredentials = string.IsNullOrWhiteSpace(site.Username) || string.IsNullOrWhiteSpace(site.Password);
            var createVault = string.IsNullOrWhiteSpace(site.DestinationGuid);
            if (createCredentials || createVault)
            {
                var createUserResult = await CreateUserAndVault(site, createVault && !createCredentials);
                if (!createUserResult.IsSuccess)
                {
                    ShowError(createUserResult.Message);
                    return;
                }

                // The stored Comet client I3D returned by CreateUserAndVault is assigned to every
                // device being activated on this site.
                devicesWithoutBackup.ForEach(x => x.CometClientI3D = createUserResult.Data);
            }

            var requestList = new List<(MspCustomerDevices device, InstallToken installToken)>();
            foreach (var device in devicesWithoutBackup)
            {
                Result<InstallToken> tokenResult;
                // The exception thrown by ShowError inside CreateNewInstallToken is caught here.
                // The failed device is skipped and the loop goes on with the next one.
                try
                {
                    tokenResult = await CreateNewInstallToken(device);
                }
                catch (Exception)
                {
                    continue;
                }

                if (tokenResult.IsSuccess)
                {
                    requestList.Add((device, tokenResult.Data));
                    // Marked as requested as soon as its token arrives, before the batch save
                    // below.
                    device.HasInstallationRequested = true;
                }
            }

            if (!requestList.Any())
            {
                return;
            }

            // All collected requests are stored in one call.
            var saveInstallationRequestedResult = await SaveInstallationRequested(requestList);
            if (saveInstallationRequestedResult.IsSuccess)
                return;

            ShowError(saveInstallationRequestedResult.Message);
        }

        /// <summary>
        /// Activates one device: creates Comet credentials and a vault for its site when needed,
        /// requests a token, stores the install request and then marks the device. Each failure
        /// returns early and leaves the device unmarked.
        /// </summary>
        private async Task ActivateBackupForDevice(MspCustomerDevices device)
        {
            var createCredentials =
                string.IsNullOrWhiteSpace(device.CustomerClient.Username) ||
                string.IsNullOrWhiteSpace(device.CustomerClient.Password);
            var createVault = string.IsNullOrWhiteSpace(device.CustomerClient.DestinationGuid);
            if (createCredentials || createVault)
            {
                var createUserResult = await CreateUserAndVault(device.CustomerClient, createVault && !createCredentials);
                if (!createUserResult.IsSuccess)
                {
                    return;
                }

                device.CometClientI3D = createUserResult.Data;
            }

            var requestedInstallToken = await CreateNewInstallToken(device);
            if (!requestedInstallToken.IsSuccess)
            {
                return;
            }

            var saveInstallationRequestedResult = await SaveInstallationRequested(new List<(MspCustomerDevices deviceI3D, InstallToken installToken)>()
            {
                (device, requestedInstallToken.Data)
            });

            if (!saveInstallationRequestedResult.IsSuccess)
            {
                return;
            }

            // Marked only after the request was stored, so a failed save leaves the device
            // eligible for activation again.
            device.HasInstallationRequested = true;
        }

        /// <summary>
        /// Prepares a site for backup: finds or creates the site's Comet user, creates a
        /// Wasabi-backed vault, saves the Comet client record, enables 2FA for the user and
        /// connects the vault, saving the returned destination GUID. It returns the stored client
        /// I3D, which callers copy onto their devices.
        /// </summary>
        private async Task<Result<int>> CreateUserAndVault(MspCustomerClient client, bool createVaultOnly)
        {
            CometClientsDTO cometClient;
            if (createVaultOnly)
            {
                // In vault-only mode the existing stored client is looked up by the site's
                // MspClientI3D, and a missing record is returned as an error.
                var getResult = await _backupService.GetCometClients(new CometClientsFilter() { I3D = client.MspClientI3D });
                if (!getResult.IsSuccess)
                {
                    return Result<int>.AsError(getResult.Message);
                }

                cometClient = getResult.Data?.FirstOrDefault();
                if (cometClient == null)
                {
                    return Result<int>.AsError(RMM_T.UserNotFound);
                }
            }
            else
            {
                var createClientResult = await CreateNewBackupUser(client);
                if (!createClientResult.IsSuccess)
                {
                    return Result<int>.AsError(createClientResult.Message);
                }
                cometClient = createClientResult.Data;
            }

            var newVaultResult = await CreateCometVault(client);
            if (!newVaultResult.IsSuccess)
            {
                await _cometService.DeleteUser(cometClient.Username);
                return Result<int>.AsError(newVaultResult.Message);
            }

            // CreateCometVault has written the chosen vault ID and name onto the site, and they
            // are copied into the record before it is saved.
            cometClient.VaultId = client.VaultId;
            cometClient.VaultName = client.VaultName;
            var saveCometClientResult = await SaveClient(cometClient);

            if (!saveCometClientResult.IsSuccess)
            {
                return Result<int>.AsError(saveCometClientResult.Message);
            }

            // Must be set before Enable2Fa, which stores the TOTP secret and fetches the OTP under
            // this I3D.
            client.MspClientI3D = saveCometClientResult.Data.I3D;
            var result = await Enable2Fa(client);
            // A 2FA failure is only logged, and the vault connection still goes ahead.
            if (!result.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(result.Message);
            }

            // The destination GUID returned by the vault request is written into the saved record
            // and stored a second time.
            var vaultConnectionResult = await ConnectVaultToUser(client);
            if (vaultConnectionResult.IsSuccess)
            {
                saveCometClientResult.Data.DestinationGuid = vaultConnectionResult.Data;
                var saveDestinationGuidResult = await SaveClient(saveCometClientResult.Data);

                if (!saveDestinationGuidResult.IsSuccess)
                {
                    return Result<int>.AsError(saveDestinationGuidResult.Message);
                }
            }

            // Clears the storage template filled by CreateCometVault before returning.
            await ResetVaultTemplate();
            return Result<int>.AsSuccess(client.MspClientI3D);
        }

        /// <summary>
        /// Turns on TOTP for a site's Comet user. It reads the user's profile hash as admin, opens
        /// a session as that user, generates a secret, stores it under the site's client I3D, then
        /// validates an OTP computed from the stored secret and logs the user session out. Every
        /// failure shows an error and returns an error result.
        /// </summary>
        private async Task<Result> Enable2Fa(MspCustomerClient client)
        {
            var profileResult = await _cometService.AdminGetUserAccountProfile(client.Username);
            if (!profileResult.IsSuccess || string.IsNullOrWhiteSpace(profileResult?.Data?.ProfileHash))
            {
                _messageManager.ShowError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + profileResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + profileResult.Message);
            }

            var userSession = await _cometService.GetUserSession(client.Username);
            if (!userSession.IsSuccess)
            {
                _messageManager.ShowError(RMM_T.CouldNotCreateNewUserSession + userSession.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.CouldNotCreateNewUserSession + userSession.Message);
            }

            // The returned service acts as the site user, and the TOTP generation, validation and
            // logout below go through it.
            var cometService = userSession.Data;
            var totpResult = await cometService.GenerateNewTotpSecretForUserAccount(profileResult.Data.ProfileHash);
            if (!totpResult.IsSuccess || string.IsNullOrWhiteSpace(totpResult?.Data?.URL))
            {
                _messageManager.ShowError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + totpResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + totpResult.Message);
            }

            //Get Key from url
            var secretKey = totpResult.Data.URL.Split('&').LastOrDefault()?.Split('=').LastOrDefault();

            //Save Key
            var saveResult = await _backupService.SaveOrUpdateCometBackupUserAccountSecretKey(
                new CometBackupUserAccountSecretKeyDTO()
                {
                    SecretKey = secretKey,
                    CometClientI3D = client.MspClientI3D
                });

            if (!saveResult.IsSuccess)
            {
                _messageManager.ShowError(RMM_T.FailedToSaveTot + saveResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.FailedToSaveTot + saveResult.Message);
            }

            // The OTP comes from the backup service, based on the secret saved just above. A blank
            // result counts as failure.
            var getTotpResult = await _backupService.GetCometUserAccountOtp(client.MspClientI3D);
            if (!getTotpResult.IsSuccess || string.IsNullOrWhiteSpace(getTotpResult?.Data))
            {
                _messageManager.ShowError(RMM_T.FailedToSaveTot + saveResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.FailedToSaveTot + saveResult.Message);
            }

            //Validate Qr Code
            var validateTotp =
                await cometService.ValidateTotpUserAccount(getTotpResult.Data, totpResult.Data.ProfileHash);
            // Validation must succeed and also report status 200.
            if (!validateTotp.IsSuccess || validateTotp.Data?.Status != 200)
            {
                _messageManager.ShowError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + validateTotp.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result.AsError(RMM_T.CometBackup_CouldNotGenerateNewTotpSecret + validateTotp.Message +
                                      "<br />" + validateTotp?.Data?.Message);
            }

            // Logout is reached only on the success path.
            await cometService.Logout();
            return Result.AsSuccess();
        }

        /// <summary>
        /// An empty option list clears the storage template options.
        /// </summary>
        private async Task ResetVaultTemplate()
        {
            await _cometService.SetStorageTemplateVaultOptions(new List<RemoteStorageOption>());
        }

        /// <summary>
        /// Asks the Comet server for a storage vault for the site's user, using the vault ID chosen
        /// in CreateCometVault, and returns the destination ID. A failure ends through ShowError.
        /// </summary>
        private async Task<Result<string>> ConnectVaultToUser(MspCustomerClient client)
        {
            var requestStorageResult = await _cometService.RequestStorageVault(client.Username, client.VaultId);
            if (requestStorageResult.IsSuccess)
            {
                return requestStorageResult.Data.DestinationID;
            }

            ShowError(requestStorageResult.Message);
            return Result<string>.FromResult(requestStorageResult);
        }

        /// <summary>
        /// Saves a single Comet client record and returns the stored copy, which carries its I3D.
        /// </summary>
        private async Task<Result<CometClientsDTO>> SaveClient(CometClientsDTO cometClient)
        {
            var result = await _backupService.SaveOrUpdateCometClients(cometClient.ObjectToList());
            if (result.IsSuccess)
            {
                return Result<CometClientsDTO>.AsSuccess(result.Data.FirstOrDefault());
            }

            // On a failed save the Comet user is deleted and the storage template is cleared
            // before ShowError throws.
            await _cometService.DeleteUser(cometClient.Username);
            await ResetVaultTemplate();
            ShowError(result.Message);
            return Result<CometClientsDTO>.AsError(result.Message);
        }

        /// <summary>
        /// Creates a Comet user for a site with a generated password. It returns an unsaved record
        /// (no I3D yet) with the site's name, credentials and numbers.
        /// </summary>
        private async Task<Result<CometClientsDTO>> CreateNewBackupUser(MspCustomerClient client)
        {
            var newPassword = (new PasswordHelper()).CreatePassword();
            // Built from the own account number, the customer number and the site number, with 0
            // when there is no site. Own 12, customer 34, no site gives "12_34_0".
            var newUsername =
                $"{_backupClient.OwnCustomerI3D}_{client.MspCustomerI3D}_{client.MspCustomerSiteI3D ?? 0}";
            var clientResult = await _cometService.CreateNewUser(newUsername, newPassword);

            if (!clientResult.IsSuccess)
            {
                _messageManager.ShowError(RMM_T.AnErrorOccurredDuringTheCreationOfBackupClient + clientResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return Result<CometClientsDTO>.AsError(RMM_T.AnErrorOccurredDuringTheCreationOfBackupClient +
                                                       clientResult.Message);
            }

            var dto = new CometClientsDTO()
            {
                Name = client.CustomerSiteName,
                Username = newUsername,
                Password = newPassword,
                MspCustomerI3D = client.MspCustomerI3D,
                OwnCustomerI3D = _ownI3D,
                MspCustomerSiteI3D = client.MspCustomerSiteI3D
            };

            // The tree model gets the new credentials at once, before any record has been saved.
            client.Username = newUsername;
            client.Password = newPassword;
            return Result<CometClientsDTO>.AsSuccess(dto);
        }

        private async Task<Result> CreateCometVault(MspCustomerClient client, bool forceNewBucket = false)
        {
            // Reuses a bucket created for this customer of the own account: CreateBucket names it
            // "{own I3D}-{customer I3D}-{guid}", so customer 34 does not match a bucket of 345.
            var existingBucket = _backupClient.WasabiBuckets
                .Where(x => x.Name.StartsWith($"{_ownI3D}-{client.MspCustomerI3D}-"))
                .ToList();

            string bucketName;
            // A new bucket is created only when no matching bucket exists or forceNewBucket is
            // set. Otherwise the first matching bucket is reused.
            if (!existingBucket.Any() || forceNewBucket)
            {
                var createBucketResult = await _wasabiService.CreateBucket(_ownI3D, client.MspCustomerI3D);
                if (!createBucketResult.IsSuccess)
                {
                    ShowError(createBucketResult.Message);
                    return Result.AsError(createBucketResult.Message);
                }
                // Reloads the bucket list so that later calls find the new bucket by its prefix.
                await RefreshWasabiBuckets();
                bucketName = createBucketResult.Data;
            }
            else
            {
                bucketName = existingBucket.First().Name;
            }

            // One Wasabi option with the own Wasabi keys and the chosen bucket as master bucket.
            // Site "Main" of customer 34 gets the description "Main (34) - Vault".
            var remoteStorageOption = new RemoteStorageOption()
            {
                Type = "Wasabi",
                Description = string.Format("{0} ({1}) - Vault", client.CustomerSiteName, client.MspCustomerI3D),
                Wasabi = new WasabiVirtualStorageRoleSettings()
                {
                    AccessKey = _backupClient.WasabiCredentials.AccessKey,
                    SecretKey = _backupClient.WasabiCredentials.SecretKey,
                    MasterBucket = bucketName
                }
            };
            // The template holds only this option, so the vault options listed next come from it.
            var saveResult = await _cometService.SetStorageTemplateVaultOptions(remoteStorageOption.ObjectToList());
            if (!saveResult.IsSuccess)
            {
                ShowError(saveResult.Message);
                return Result.AsError(saveResult.Message);
            }

            var getVaultOptions = await _cometService.GetTheAvailableOptionsForRequestingStorageVault();
            if (!getVaultOptions.IsSuccess)
            {
                ShowError(getVaultOptions.Message);
                return Result.AsError(getVaultOptions.Message);
            }

            // The first available option supplies the vault ID (key) and name (value) stored on
            // the site.
            client.VaultId = getVaultOptions.Data?.FirstOrDefault().Key;
            client.VaultName = getVaultOptions.Data?.FirstOrDefault().Value;
            return Result.AsSuccess();
        }

        /// <summary>
        /// Replaces the model's bucket list with every bucket the connection lists. A failed
        /// listing keeps the old list.
        /// </summary>
        private async Task RefreshWasabiBuckets()
        {
            var listBucketsResult = await _wasabiService.ListBuckets();
            if (listBucketsResult.IsSuccess)
            {
                _backupClient.WasabiBuckets = listBucketsResult.Data.ToObservableCollection();
            }
        }
        

        /// <summary>
        /// Shows the message in an error box and then throws an Exception with the same text. Code
        /// after a ShowError call in the same method never runs, and the exception reaches whoever
        /// awaits the caller. Callers started with Forget or Task.Run end their task with it.
        /// </summary>
        private void ShowError(string message)
        {
            _messageManager.ShowError(message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            throw new Exception(message);
        }

        /// <summary>
        /// Opens the server dialog at a fixed 600 by 400 size, initialized with the loaded Comet
        /// account.
        /// </summary>
        private async Task AddCometServer()
        {
            var loadViewModel = IoC.Get<AddCometServerViewModel>();
            loadViewModel.Initialize(_cometAccount);

            var settings = WindowSettings.WithSize(600, 400, 600, 400);
            await _windowManager.ShowDialogAsync(loadViewModel, settings: settings);
        }

        /// <summary>
        /// Opens an admin session on the stored server with user and password. TOTP is added only
        /// when an OTP is given. Both paths return a plain success or error result without showing
        /// a message.
        /// </summary>
        private async Task<Result> CreateCometAdminSession(BackupClientModel backupModel, string totp)
        {
            if (string.IsNullOrWhiteSpace(totp))
            {
                var result = await _cometService.CreateCometConnection(backupModel.CometCredentials.ServerAddress,
                    backupModel.CometCredentials.User, backupModel.CometCredentials.Password,
                    SessionType.Admin);
                return result.IsSuccess ? Result.AsSuccess() : Result.AsError(result.Message);
            }
            else
            {
                var reCreateConnectionResult =
                    await _cometService.CreateCometConnectionWithTotp(
                        backupModel.CometCredentials.ServerAddress,
                        backupModel.CometCredentials.User, backupModel.CometCredentials.Password,
                        SessionType.Admin, totp);
                return reCreateConnectionResult.IsSuccess ? Result.AsSuccess() : Result.AsError(reCreateConnectionResult.Message);
            }
        }

        /// <summary>
        /// Applies the default theme only when the account says it has not been set. The
        /// configuration helper is disposed right after.
        /// </summary>
        private async Task SetDefaultTheme(bool defaultThemeSet)
        {
            if (defaultThemeSet)
            {
                return;
            }
            
            using var cometConfigurationHelper = new CometConfigurationHelper();
            await cometConfigurationHelper.SetDefaultTheme(_cometAccount, _cometService,_backupService);
        }

        /// <summary>
        /// Copies the stored Comet client records onto the site entries of each customer. Sites are
        /// matched by site number, so the "no site" entry with a null number matches a record with
        /// a null site number. Sites without a matching record keep empty credentials.
        /// </summary>
        private async Task LoadExistingCometClients(BackupClientModel backupModel)
        {
            foreach (var clientModel in backupModel.BackupClients)
            {
                var dtoResult =
                    await _backupService.GetCometClients(new CometClientsFilter()
                        { MspCustomerI3D = clientModel.MspCustomerI3D });
                if (!dtoResult.IsSuccess)
                {
                    _messageManager.ShowError(dtoResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    // One failed query stops the whole pass, and customers after it keep no stored
                    // clients.
                    return;
                }

                foreach (var client in clientModel.MspCustomerClients)
                {
                    var correctDto = dtoResult.Data.FirstOrDefault(dto => dto.MspCustomerSiteI3D == client.MspCustomerSiteI3D);
                    if (correctDto is not null)
                    {
                        Set(correctDto, client);
                    }
                }
            }

            void Set(CometClientsDTO dto, MspCustomerClient client)
            {
                client.Username = dto.Username;
                client.Password = dto.Password;
                client.VaultId = dto.VaultId;
                client.VaultName = dto.VaultName;
                client.DestinationGuid = dto.DestinationGuid;
                client.MspClientI3D = dto.I3D;
            }
        }

        /// <summary>
        /// Builds one tree node per customer that has asset management entries, with one entry per
        /// customer site sorted by name. A "no site" entry with a null site number is added last.
        /// Returns null after showing an error when either query fails.
        /// </summary>
        private async Task<ObservableCollection<ManagedBackupClientsModel>> LoadCustomerAndCreateBackupModel()
        {
            var customerResult = await _customerService.SearchCustomersWithAssetManagementEntrys(String.Empty);
            if (!customerResult.IsSuccess)
            {
                _messageManager.ShowError(LocalizedStrings.SearchForCustomerFailed + customerResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return default;
            }
            var customerSitesResult = await _customerSiteService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter
            {
                CustomerI3Ds = customerResult.Data.Select(x => x.I3D).ToList()
            });

            if (!customerSitesResult.IsSuccess)
            {
                _messageManager.ShowError(LocalizedStrings.SearchForCustomerFailed + customerSitesResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return default;
            }
            var backupClients = customerResult.Data.Select(customer =>
                new ManagedBackupClientsModel()
                {
                    CustomerName = customer.Name,
                    OwnCustomerI3D = _ownI3D,
                    MspCustomerI3D = customer.I3D,
                    MspCustomerClients = customerSitesResult.Data.Where(x=> x.CustomerI3D == customer.I3D).Select(customerSite => new MspCustomerClient()
                    {
                        MspCustomerI3D = customer.I3D,
                        MspCustomerSiteI3D = customerSite.I3D,
                        CustomerSiteName = customerSite.Name
                    }).OrderBy(x=> x.CustomerSiteName).ToObservableCollection()
                }).ToList();

            // Added after the sites were sorted, so the "no site" entry is always the last one of
            // each customer.
            backupClients.ForEach(customer => customer.MspCustomerClients.Add(
                new MspCustomerClient()
                {
                    MspCustomerI3D = customer.MspCustomerI3D,
                    MspCustomerSiteI3D = null,
                    CustomerSiteName = LocalizedStrings.NoSite
                }));

            // Customers are ordered by name.
            return backupClients.OrderBy(x => x.CustomerName).ToObservableCollection();
        }

        /// <summary>
        /// Loads all active asset devices of the listed customers and attaches them to the tree
        /// under server and workstation kinds per site. Each device carries its backup GUID and
        /// install request state. Any failed query shows an error and returns before any site
        /// receives devices.
        /// </summary>
        private async Task LoadAndAddDevices(IList<ManagedBackupClientsModel> backupClients)
        {
            var allActiveDevicesResult =
                await _serverService.GetAllActiveAssetManagementDevicesFromCustomer(
                    new AssetManagementDeviceShortFilter()
                    {
                        CustomerIdList = backupClients.Select(x => x.MspCustomerI3D).ToList(),
                    });
            if (!allActiveDevicesResult.IsSuccess)
            {
                _messageManager.ShowError(allActiveDevicesResult.Message, LocalizedStrings.Error,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var requestedBackupInstallation = new List<RequestedBackupInstallationDTO>();
            // Device numbers are sent in groups of 500, so 1,200 devices take three calls of 500,
            // 500 and 200.
            foreach (var list in allActiveDevicesResult.Data.Select(x => x.I3D).ToList().Batch(500))
            {
                var getResult = await _backupService.GetRequestedBackupInstallation(
                    new RequestedBackupInstallationFilter
                    {
                        DeviceI3Ds = list
                    });
                if (!getResult.IsSuccess)
                {
                    _messageManager.ShowError(getResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                if (getResult.Data.EmptyIfNull().Any())
                {
                    requestedBackupInstallation.AddRange(getResult.Data);
                }
            }

            var backupDeviceInformation = new List<BackupDeviceInformationDTO>();
            foreach (var list in allActiveDevicesResult.Data.Select(x => x.I3D).ToList().Batch(500))
            {
                var getResult =
                    await _backupService.GetBackupDeviceInformation(
                        new BackupDeviceInformationFilter
                        {
                            DeviceI3Ds = list,
                        });
                if (!getResult.IsSuccess)
                {
                    _messageManager.ShowError(getResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                if (getResult.Data.EmptyIfNull().Any())
                {
                    backupDeviceInformation.AddRange(getResult.Data);
                }
            }

            foreach (var backupClient in backupClients)
            {
                // Called once per customer, before its sites receive their device kinds.
                backupClient.SubscribeToUpdateEvents();
                foreach (var client in backupClient.MspCustomerClients)
                {
                    // Devices are placed by customer and site number, so the "no site" entry takes
                    // devices without a site. Their DeviceClass text is compared with the same
                    // localized captions used for the kind nodes, and devices of any other class
                    // appear in neither list.
                    var devices = allActiveDevicesResult.Data.Where(x =>
                            x.DeviceClass == RMM_T.Server && x.CustomerI3D == backupClient.MspCustomerI3D &&
                            x.CustomerSiteI3D == client.MspCustomerSiteI3D)
                        .Select(device => Set(device,
                            backupDeviceInformation.FirstOrDefault(x => x.DeviceI3D == device.I3D), client,
                            requestedBackupInstallation.FirstOrDefault(x => x.DeviceI3D == device.I3D),
                            DeviceClass.Server))
                        .OrderBy(x => x.DeviceName)
                        .ToObservableCollection();

                    var workstation = allActiveDevicesResult.Data.Where(x =>
                            x.DeviceClass == RMM_T.Workstation && x.CustomerI3D == backupClient.MspCustomerI3D &&
                            x.CustomerSiteI3D == client.MspCustomerSiteI3D)
                        .Select(device => Set(device,
                            backupDeviceInformation.FirstOrDefault(x => x.DeviceI3D == device.I3D), client,
                            requestedBackupInstallation.FirstOrDefault(x => x.DeviceI3D == device.I3D),
                            DeviceClass.Workstation))
                        .OrderBy(x => x.DeviceName)
                        .ToObservableCollection();
                    client.DeviceKinds = new ObservableCollection<DeviceKinds>()
                    {
                        new DeviceKinds()
                        {
                            DeviceClass = DeviceClass.Server,
                            DeviceClassCaption = RMM_T.Server,
                            Devices = devices
                        },
                        new DeviceKinds()
                        {
                            DeviceClass = DeviceClass.Workstation,
                            DeviceClassCaption = RMM_T.Workstation,
                            Devices = workstation
                        }
                    };
                    client.UpdateBackupInstalledCount();
                }
            }

            // Builds a tree device. An existing backup record supplies its GUID and Comet client
            // I3D (0 when there is none), and an install request record makes
            // HasInstallationRequested true.
            MspCustomerDevices Set(AssetManagementDeviceDTO device, BackupDeviceInformationDTO backupDev,
                MspCustomerClient client, RequestedBackupInstallationDTO requestedDev, DeviceClass type)
            {
                return new MspCustomerDevices
                {
                    DeviceI3D = device.I3D,
                    BackupDeviceInformationI3D = backupDev?.I3D,
                    CometClientI3D = backupDev?.CometClientI3D ?? 0,
                    DeviceName = device.ShortName,
                    DeviceClass = type,
                    MspCustomerI3D = client.MspCustomerI3D,
                    MspCustomerSiteI3D = client.MspCustomerSiteI3D,
                    CustomerClient = client,
                    HasInstallationRequested = requestedDev != null,
                    CometDeviceGuid = backupDev?.BackupDeviceGuid
                };
            }
        }


        /// <summary>
        /// Reloads the backup records for every device in the tree, in groups of 500, and
        /// overwrites each device's GUID. A device without a record gets a null GUID. Install
        /// request flags are left as they are, and the site counts are recalculated.
        /// </summary>
        private async Task RefreshDevices()
        {
            var backupDeviceInformation = new List<BackupDeviceInformationDTO>();
            var devices = _backupClient.BackupClients.SelectMany(x => x.MspCustomerClients
                .SelectMany(x => x.DeviceKinds.SelectMany(x => x.Devices)).Select(x => x.DeviceI3D)).ToList();
            foreach (var list in devices.Batch(500))
            {
                var backupDeviceInfoResult =
                    await _backupService.GetBackupDeviceInformation(
                        new BackupDeviceInformationFilter
                        {
                            DeviceI3Ds = list,
                        });

                if (!backupDeviceInfoResult.IsSuccess)
                {
                    ShowError(
                        backupDeviceInfoResult.Message);
                    return;
                }

                if (backupDeviceInfoResult.Data.EmptyIfNull().Any())
                {
                    backupDeviceInformation.AddRange(
                        backupDeviceInfoResult.Data);
                }
            }

            foreach (var customer in _backupClient.BackupClients)
            {
                foreach (var client in customer.MspCustomerClients)
                {
                    client.DeviceKinds.SelectMany(x => x.Devices).ForEach(x =>
                    {
                        Build(x, backupDeviceInformation.FirstOrDefault(y => y.DeviceI3D == x.DeviceI3D));
                    });

                    client.UpdateBackupInstalledCount();
                }
            }

            void Build(MspCustomerDevices devices, BackupDeviceInformationDTO dto)
            {
                // Assigns null when no record exists, so removed backups show as not installed.
                devices.CometDeviceGuid = dto?.BackupDeviceGuid;
            }
        }

        /// <summary>
        /// Loads the Comet server credentials for the own account and returns null after an error
        /// box on failure. When forceLoadFromOffice is true, that flag is passed in the filter to
        /// the backup service.
        /// </summary>
        private async Task<CometCredentialsDTO> LoadCometCredentials(bool forceLoadFromOffice = false)
        {
            var getCometCredentialsResult = await _backupService.GetCometServerCredentials(
                new CometCredentialsFilter()
                {
                    CustomerI3D = _ownI3D,
                    ForceLoadFromOffice = forceLoadFromOffice
                });
            if (getCometCredentialsResult.IsSuccess)
                return getCometCredentialsResult.Data;

            _messageManager.ShowError(getCometCredentialsResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                MessageBoxImage.Hand);
            return null;
        }

        /// <summary>
        /// Loads the Wasabi credentials for the own account and returns null after an error box on
        /// failure.
        /// </summary>
        private async Task<WasabiCredentialsDTO> LoadWasabiCredentials()
        {
            var getWasabiCredentialsResult = await _backupService.GetWasabiCredentials(
                new WasabiCredentialsFilter()
                {
                    CustomerI3D = _ownI3D
                });
            if (getWasabiCredentialsResult.IsSuccess)
                return getWasabiCredentialsResult.Data;

            _messageManager.ShowError(getWasabiCredentialsResult.Message,LocalizedStrings.Error, MessageBoxButton.OK,
                MessageBoxImage.Hand);
            return null;
        }

        /// <summary>
        /// Returns RegistrationDone and stores the account when one exists. Without an account it
        /// shows the registration dialog, passing a callback that marks the registration as
        /// canceled. A failed query returns RegistrationRequired, so the loop in Initialize asks
        /// again.
        /// </summary>
        private async Task<RegistrationStatus> LoadCometAccount()
        {
            var getCometAccountResult = await _backupService.GetCometAccount();
            if (!getCometAccountResult.IsSuccess)
            {
                _messageManager.ShowError(RMM_T.CometBackup_CouldNotCheckIfAccountIsRegisted, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return RegistrationStatus.RegistrationRequired;
            }

            if (getCometAccountResult.Data is not null)
            {
                _cometAccount  = getCometAccountResult.Data;
                return RegistrationStatus.RegistrationDone;
            }
            var loadViewModel = IoC.Get<CometRegistrationViewModel>();
            var settings = WindowSettings.WithSize(1280, 720, 1280, 720);
            loadViewModel.Initialize(_ownI3D, () => { _registrationCanceled = true; });
            // A null dialog result counts as false. Only a true result counts as a pending
            // registration.
            var result = await _windowManager.ShowDialogAsync(loadViewModel, settings: settings) ?? false;
            return result ? RegistrationStatus.RegistrationPending : RegistrationStatus.RegistrationRequired;
        }

        /// <summary>
        /// Connects to Wasabi with the model's keys, switching to an alternative URL when the
        /// helper reports one. It then loads the buckets whose names start with the own account
        /// number. A failed connection ends through ShowError; a failed listing shows an error and
        /// leaves the bucket list unset.
        /// </summary>
        private async Task ConnectAndLoadBucketsWasabiStorage(BackupClientModel backupClient)
        {
            if (RmmBackupEventHelper.CheckForAlternativeWasabiUrl())
            {
                _wasabiService.SetAlternativeWasabiUrl(RmmBackupEventHelper.GetAlternativeWasabiUrl());
            }

            var connect = _wasabiService.CreateConnection(backupClient.WasabiCredentials.AccessKey,
                backupClient.WasabiCredentials.SecretKey);
            if (!connect.IsSuccess)
            {
                ShowError(RMM_T.FailedtoConnectWithWasabi + connect.Message);
            }

            var listBucketResult = await _wasabiService.ListBuckets();
            if (!listBucketResult.IsSuccess)
            {
                _messageManager.ShowError(RMM_T.CouldNotLoadBucketInformationFromWasabi + listBucketResult.Message,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Prefix check on the account digits alone. CreateCometVault narrows the list further
            // by account and customer.
            backupClient.WasabiBuckets = new ObservableCollection<Bucket>(
                listBucketResult.Data.Where(x => x.Name.StartsWith(backupClient.OwnCustomerI3D.ToString())));
        }

        /// <summary>
        /// Wraps the Comet credentials in a model marked for admin sessions and attaches the Wasabi
        /// credentials and the own account number.
        /// </summary>
        private BackupClientModel CreateBackupModel(int ownI3D,
            CometCredentialsDTO cometCredentials, WasabiCredentialsDTO wasabiCredentials)
        {
            return new BackupClientModel
            {
                CometCredentials =
                    new CometCredentialsModel(cometCredentials)
                    {
                        SessionType = SessionType.Admin
                    },
                WasabiCredentials = wasabiCredentials,
                OwnCustomerI3D = ownI3D
            };
        }

        /// <summary>
        /// Replaces the content area with a shell for one device. The shell gets a detached copy of
        /// the device, the Comet user it belongs to, and a callback that creates a vault for the
        /// device's site user.
        /// </summary>
        private async Task GetMspCustomerDevicesShellViewModel(MspCustomerDevices selectedDevice)
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = RMM_T.LoadingDataFromServer;
                if (ContentView is not null)
                {
                    await ContentView.DeactivateAsync(true);
                }
                
                // The copy leaves out CustomerClient and CometClientI3D, so the shell cannot
                // change the tree's site through it.
                var model = new MspCustomerDevices()
                {
                    DeviceName = selectedDevice.DeviceName,
                    DeviceI3D = selectedDevice.DeviceI3D,
                    CometDeviceGuid = selectedDevice.CometDeviceGuid,
                    MspCustomerI3D = selectedDevice.MspCustomerI3D,
                    MspCustomerSiteI3D = selectedDevice.MspCustomerSiteI3D,
                    HasInstallationRequested = selectedDevice.HasInstallationRequested
                };


                // The callback creates a vault only for the site's existing user, on the thread
                // pool.
                ContentView = new MspCustomerDevicesShellViewModel(model.DeviceName,
                    GetCorrectRmmUserForDevice(selectedDevice.CometClientI3D, selectedDevice.CustomerClient.Username),
                    model,
                    () => Task.Run(async () =>
                        await CreateUserAndVault(selectedDevice.CustomerClient, createVaultOnly: true)));
                MergeRibbonEvent?.Invoke(this, EventArgs.Empty);

                // Flags loading on the shell before its user session is fetched and it is
                // activated.
                ContentView.IsLoading = true;
                await ContentView.GetUserSession(_cometService);
                await ContentView.ActivateAsync();
            }
        }

        /// <summary>
        /// Chooses the Comet user whose session the device shell opens. A device with a stored
        /// client I3D above zero uses the site client holding that I3D across all customers, or
        /// null if none does. Otherwise the site's own username is used. A device stored under
        /// client 5 uses the username of the site whose MspClientI3D is 5.
        /// </summary>
        private string GetCorrectRmmUserForDevice(int cometClientI3DodDevice, string selectedClient)
        {
            if (cometClientI3DodDevice > 0)
            {
                return BackupClient.BackupClients.SelectMany(x => x.MspCustomerClients)
                    .FirstOrDefault(x => x.MspClientI3D == cometClientI3DodDevice)?.Username;
            }

            return selectedClient;
        }

        /// <summary>
        /// Replaces the content area with a customer summary shell. It receives counts over all
        /// devices of all the customer's sites, the customer name and a copy of the site list.
        /// </summary>
        private async Task GetManagedBackupClientShellViewModel(ManagedBackupClientsModel customer)
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = RMM_T.LoadingDataFromServer;

                if (ContentView is not null)
                {
                    await ContentView.DeactivateAsync(true);
                }

                var activeDevices = customer.MspCustomerClients.SelectMany(x => x.DeviceKinds.SelectMany(x => x.Devices))
                    .Count(x => !string.IsNullOrWhiteSpace(x.CometDeviceGuid));
                
                // Counts every device under the customer, whatever its backup state.
                var notSignedUpDevices = customer.MspCustomerClients.SelectMany(x => x.DeviceKinds.SelectMany(x => x.Devices))
                    .Count();
                
                var waitingForInstallation = customer.MspCustomerClients.SelectMany(x => x.DeviceKinds.SelectMany(x => x.Devices))
                    .Count(x => x.HasInstallationRequested);
                
                var model = new ManagedBackupClientShellViewModel(activeDevices, notSignedUpDevices, waitingForInstallation, customer.CustomerName, customer.MspCustomerClients.ToList());
                ContentView = model;
                MergeRibbonEvent?.Invoke(this, EventArgs.Empty);
                await ContentView.GetUserSession(_cometService);
                await ContentView.ActivateAsync();
            }
        }

        /// <summary>
        /// Replaces the content area with a site shell built from the same counts over the site's
        /// devices, the admin server address and the backup service. Its callback creates a new
        /// Comet user and vault for the site, not only a vault.
        /// </summary>
        private async Task GeMspCustomerClientShellViewModel(MspCustomerClient client)
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = RMM_T.LoadingDataFromServer;

                if (ContentView is not null)
                {
                    await ContentView.DeactivateAsync(true);
                }
                
                var activeDevices = client.DeviceKinds.SelectMany(x => x.Devices)
                    .Count(x => !string.IsNullOrWhiteSpace(x.CometDeviceGuid));
                
                var notSignedUpDevices = client.DeviceKinds.SelectMany(x => x.Devices)
                    .Count();
                
                var waitingForInstallation = client.DeviceKinds.SelectMany(x => x.Devices)
                    .Count(x => x.HasInstallationRequested);
                
                ContentView = new MspCustomerClientShellViewModel(activeDevices, notSignedUpDevices,
                    waitingForInstallation, client.CustomerSiteName, client,BackupClient.CometCredentials.ServerAddress,
                    client.ObjectToList(),  () => Task.Run(async () =>
                    await CreateUserAndVault(client, createVaultOnly: false)), _backupService);

                await ContentView.GetUserSession(_cometService);
                await ContentView.ActivateAsync();
            }
        }
        
        /// <summary>
        /// Statistics are offered only once Initialize has built a model holding at least one
        /// customer.
        /// </summary>
        private bool CanShowRmmCustomerStatistic()
        {
            var model = BackupClient;
            return (model?.BackupClients.EmptyIfNull().Any() ?? false);
        }
    }
}
