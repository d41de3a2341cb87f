/*
 * Drives the backup screen for one customer client: it holds that client's account data, resolves
 * a backup-management right once at construction, and builds the lock and credentials commands.
 * GetUserSession is the main entry: it swaps in a session scoped to the client's user name, loads
 * the account profile, derives storage statistics, then builds the jobs detail view model and
 * raises MergeRibbonEvent. The cached profile and the user-scoped service are shared by later
 * calls, so LockUi and LoadBackupJobDetails depend on GetUserSession having loaded them first. A
 * static refresh event reloads the profile until the screen is closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using CometBackupApi.Services.Comet;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Comet;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.CometBackup.Helper;
using DocuBoard.WPF.Views.CometBackup.UiModels;
using DocuBoard.WPF.Views.CometBackup.Views.Jobs;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView.ShowSiteCredentials;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using Bradefen.Core.Extensions;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView
{
    public class MspCustomerClientShellViewModel : CometShellViewModelBase
    {
        /// <summary>
        /// Supplies Username, Password, MspClientI3D and DeviceKinds; a blank user name or password
        /// stops both session loading and the credentials dialog.
        /// </summary>
        private readonly MspCustomerClient _client;
        private readonly string _serverAddress;
        /// <summary>
        /// Not read here; it is handed on unchanged to the jobs detail view model.
        /// </summary>
        private readonly List<MspCustomerClient> _information;
        /// <summary>
        /// Invoked by ShowClientCredentials when the client has no usable credentials yet.
        /// </summary>
        private readonly Func<Task> _createRmmAccount;
        private readonly ICometBackupService _backupService;

        /// <summary>
        /// Null until GetUserSession runs; then holds the passed service, replaced by the
        /// user-scoped one when that session succeeds.
        /// </summary>
        private ICometService _cometService;

        private ObservableCollection<BackupJobDetailModel> _backupJobDetails;
        /// <summary>
        /// Stays null until a successful profile load; a failed reload keeps the previous profile.
        /// </summary>
        private UserProfileConfig _userProfile;
        private readonly IMessageManager _messageManager;

        private string _cloudUsedSize;
        private DateTime? _lastChecked;
        private string _userProfileHash;
        private BackupJobModel _selectedItem;
        private bool _uiIsLocked;
        private bool _profileUpToDate;

        /// <summary>
        /// Raised only after BackupJobsDetailViewModel has been assigned, so handlers can read it.
        /// </summary>
        public EventHandler MergeRibbonEvent;

        public MspCustomerClientShellViewModel(int connectedDevicesCount, int allDevicesCount, int installationPendingCount, string headerDisplayName, MspCustomerClient client, string serverAddress, List<MspCustomerClient> information,
            Func<Task> createRmmAccount, ICometBackupService backupService) : base(connectedDevicesCount, allDevicesCount, installationPendingCount, headerDisplayName)
        {
            {
                _client = client;
                _serverAddress = serverAddress;
                _information = information;
                _createRmmAccount = createRmmAccount;
                _backupService = backupService;
                _messageManager = IoC.Get<IMessageManager>();

                // Blocks the constructor until the right check completes; the flag is captured
                // once, so the credentials command's CanExecute never changes for this instance.
                var hasRmmBackupManagementRight = Nito.AsyncEx.AsyncContext.Run(() =>
                {
                    var auth = IoC.Get<IAuthenticationHandler>();
                    return auth.HasRight(20800118);
                }).IsSuccess;
                LockUiCommand = new DelegateCommand(LockUi);
                ShowClientCredentialsCommand = new AsyncCommand(ShowClientCredentials, () => hasRmmBackupManagementRight);
            }
            // Subscribing to a static event keeps this instance reachable for as long as the
            // helper holds the handler; closing the screen removes it again.
            RmmBackupEventHelper.RefreshProfile += RmmBackupEventHelperOnRefreshProfile;
        }

        /// <summary>
        /// Initializes the view model before assigning the property, so bindings never see a
        /// half-initialized instance; it uses the user-scoped service that GetUserSession stored.
        /// </summary>
        private async Task InitializeBackupJobsDetailView()
        {
            var viewModel = IoC.Get<RmmBackupJobsDetailViewModel>();
            await viewModel.Initialize((this._cometService, this._information, true));
            BackupJobsDetailViewModel = viewModel;
            MergeRibbonEvent?.Invoke(this, EventArgs.Empty);
        }

        private RmmBackupJobsDetailViewModel _backupJobsDetailViewModel;

        public RmmBackupJobsDetailViewModel BackupJobsDetailViewModel
        {
            get => _backupJobsDetailViewModel;
            set => Set(ref _backupJobsDetailViewModel, value);
        }

        /// <summary>
        /// The reload runs on the thread pool without being awaited, so ProfileUpToDate turns true
        /// before the profile arrives; a failed reload shows an error but leaves the flag true.
        /// </summary>
        private void RmmBackupEventHelperOnRefreshProfile(object sender, EventArgs e)
        {
            Task.Run(async () => await LoadUserProfile());
            ProfileUpToDate = true;
        }

        /// <summary>
        /// Clears ProfileUpToDate until the refresh event arrives, and hands the cached profile
        /// plus the current UiIsLocked value to the helper; it relies on a profile already loaded.
        /// </summary>
        private void LockUi()
        {
            ProfileUpToDate = false;
            RmmBackupEventHelper.InvokeUpdateUserprofileWithAdminSession(this, new UpdateUserprofileWithAdminSessionEventArgs(_client.Username, _userProfile, UiIsLocked));
        }

        private async Task ShowClientCredentials()
        {
            // Missing credentials trigger account creation while IsLoading is true; disposing the
            // helper resets it even if the callback throws.
            if (ValidateIfCredentialsAreAvailable() == false)
            {
                using (IsLoadingHelper.Set(loading => IsLoading = loading))
                {
                    await _createRmmAccount.Invoke();
                }
            }

            // Checked again because the creation callback is not guaranteed to fill in a user name
            // and password.
            if (ValidateIfCredentialsAreAvailable() == false)
            {
                return;
            }

            // An error result is not reported here; the dialog simply receives its Data, or null
            // when the result itself is null.
            var otpSettings = await _backupService.GetCometUserAccountOtp(_client.MspClientI3D);
            var dialog = new SiteCredentialsViewModel(_client.Username, _client.Password, _serverAddress, _messageManager, otpSettings?.Data, 
                async () =>
                {
                    // The reload callback shows any error but still returns Data, letting the
                    // dialog handle an empty value.
                    var otpResult = await _backupService.GetCometUserAccountOtp(_client.MspClientI3D);
                    if (otpResult.IsError)
                    {
                        _messageManager.ShowError(otpResult.Message, Common.DBStrings.LocalizedStrings.StringTable.Error);
                    }

                    return otpResult.Data;
                }, 
                async (secretKey) =>
                {
                    // The entered key is stored against the client's MspClientI3D; success and
                    // failure each produce a message box.
                    var savedOtpKey = await _backupService.SaveOrUpdateCometBackupUserAccountSecretKey(new CometBackupUserAccountSecretKeyDTO()
                    {
                        SecretKey = secretKey,
                        CometClientI3D = _client.MspClientI3D
                    });

                    if (savedOtpKey.IsError)
                    {
                        _messageManager.ShowError(savedOtpKey.Message, Common.DBStrings.LocalizedStrings.StringTable.Error);
                    }
                    else
                    {
                        _messageManager.Show(WPF.Resources.LocalizedStrings.MspCustomerClientShellViewModel_TOTP_Secret_Key_wurde_erfolgreich_gespeichert, WPF.Resources.LocalizedStrings.MspCustomerClientShellViewModel_TOTP_Secret_Key_wurde_erfolgreich_gespeichert, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                });

            // Not awaited, so the command completes as soon as the dialog is opened rather than
            // when it closes.
            IWindowManagerExtensions.ShowDialogAsync(IoC.Get<IWindowManager>(), dialog, null, ResizeMode.CanResizeWithGrip, 450, 270, int.MaxValue, 270).Forget();
        }

        private bool ValidateIfCredentialsAreAvailable()
        {
            // Both values must be non-blank; a null client yields false through the
            // null-conditional access.
            return string.IsNullOrWhiteSpace(_client?.Username) == false
                   && string.IsNullOrWhiteSpace(_client?.Password) == false;
        }

        public bool ProfileUpToDate
        {
            get => _profileUpToDate;
            set => Set(ref _profileUpToDate, value);
        }

        public override async Task GetUserSession(ICometService cometService)
        {
            // Stored before any check, so the field is set even when the credentials check or the
            // session request fails.
            _cometService = cometService;
            if (ValidateIfCredentialsAreAvailable() == false)
            {
                return;
            }

            // An unsuccessful session returns silently, leaving profile, statistics and the jobs
            // view unloaded.
            var cometServiceResult = await _cometService.GetUserSession(_client.Username);
            if (cometServiceResult.IsSuccess == false)
            {
                return;
            }

            _cometService = cometServiceResult.Data;
            
            var loadedUserProfile = await LoadUserProfile();
            if (loadedUserProfile.IsSuccess == false)
            {
                return;
            }
            
            // Statistics read the profile just loaded, and the detail view uses the user-scoped
            // service, so this order matters.
            await LoadBackupStatistics();

            await InitializeBackupJobsDetailView();
        }

        public override Task DeactivateViews()
        {
            // Any call throws NotSupportedException.
            throw new NotSupportedException();
        }

        protected override Task OnDeactivateAsync(bool close, System.Threading.CancellationToken cancellationToken)
        {
            // Only a real close releases the handler; the closed screen is replaced, never shown again.
            if (close)
                RmmBackupEventHelper.RefreshProfile -= RmmBackupEventHelperOnRefreshProfile;
            return base.OnDeactivateAsync(close, cancellationToken);
        }

        private async Task LoadBackupStatistics()
        {
            // Runs on the thread pool; it returns without touching any property when the profile
            // is null or has an empty Destinations collection.
            await Task.Run(() =>
            {
                if (_userProfile == null || _userProfile.Destinations?.Any() == false)
                {
                    return;
                }

                // Destinations with type 1000 count toward the cloud total and all others toward
                // the local total; cloud destinations of 2 GB and 3 GB plus a local one of 1 GB
                // give a 5 GB cloud total and a 6 GB combined total.
                var cloudUsedSize = _userProfile.Destinations?.Where(x => x.Value.DestinationType == 1000).Select(x => x.Value.Statistics).Sum(x => x.ClientProvidedSize.Size) ?? 0;
                var localUsedSize = _userProfile.Destinations?.Where(x => x.Value.DestinationType != 1000).Select(x => x.Value.Statistics).Sum(x => x.ClientProvidedSize.Size) ?? 0;
                // Taken from the first type-1000 destination; with none, FirstOrDefault yields a
                // pair with a null Value and the timestamp falls back to 0 before conversion.
                var lastChecked = _userProfile.Destinations?.FirstOrDefault(x => x.Value.DestinationType == 1000).Value?.Statistics.ClientProvidedSize.MeasureCompleted ?? 0;

                // Each total is formatted by a fresh converter using the invariant culture.
                CloudUsedSize = (string)new FileSizeToUnitConverter().Convert(cloudUsedSize, typeof(string), null, System.Globalization.CultureInfo.InvariantCulture);
                LocalUsedSize = (string)new FileSizeToUnitConverter().Convert(localUsedSize, typeof(string), null, System.Globalization.CultureInfo.InvariantCulture);
                UsedSizeCombined = (string)new FileSizeToUnitConverter().Convert(cloudUsedSize + localUsedSize, typeof(string), null, System.Globalization.CultureInfo.InvariantCulture);
                LastChecked = lastChecked.UnixTimeStampToDateTime();
            });
        }

        private string _usedSizeCombined;
        private string _localUsedSize;

        /// <summary>
        /// On success, caches profile and hash and derives UiIsLocked from the policy's
        /// PreventOpenAppUI, defaulting to false when the policy is missing; on failure, shows the
        /// message and returns it as an error.
        /// </summary>
        private async Task<Result> LoadUserProfile()
        {
            var userProfileResult = await _cometService.GetUserAccountProfile();
            if (userProfileResult.IsSuccess)
            {
                _userProfile = userProfileResult.Data.Profile;
                _userProfileHash = userProfileResult.Data.ProfileHash;
                UiIsLocked = _userProfile?.Policy?.PreventOpenAppUI ?? false;
                ProfileUpToDate = true;
                return Result.AsSuccess();
            }
            _messageManager.ShowError(userProfileResult.Message, Common.DBStrings.LocalizedStrings.StringTable.Error);
            return Result.AsError(userProfileResult.Message);
        }

        /// <summary>
        /// Returns silently when jobs cannot be listed and needs a loaded profile, since it reads
        /// BackupRules without a null check.
        /// </summary>
        private async Task LoadBackupJobDetails()
        {
            var backupJobsResult = await _cometService.ListAllBackupJobs();
            if (backupJobsResult.IsSuccess == false)
            {
                return;
            }

            // Only devices with a Comet GUID get a model; each receives the jobs whose DeviceID
            // matches its GUID, plus every rule whose Source matches the SourceGUID of any listed
            // job, not only that device's.
            BackupJobDetails = _client.DeviceKinds.SelectMany(x => x.Devices)
                .Where(x => string.IsNullOrWhiteSpace(x.CometDeviceGuid) == false)
                .Select(device => new BackupJobDetailModel(backupJobsResult.Data.Where(x => x.DeviceID == device.CometDeviceGuid).ToList(), device, _cometService, _userProfile.BackupRules.Where(x =>
                    backupJobsResult.Data.Any(y => x.Value.Source == y.SourceGUID)).Select(x => x.Value).ToList())).ToObservableCollection();
        }

        public ICommand LockUiCommand { get; set; }
        public ICommand ShowClientCredentialsCommand { get; set; }

        public string CloudUsedSize
        {
            get => _cloudUsedSize;
            set => Set(ref _cloudUsedSize, value);
        }

        /// <summary>
        /// Local used size of the client. Does exclude cloud backups.
        /// </summary>
        public string LocalUsedSize
        {
            get => _localUsedSize;
            set => Set(ref _localUsedSize, value);
        }

        /// <summary>
        /// Combined used size of local and cloud backups.
        /// </summary>
        public string UsedSizeCombined
        {
            get => _usedSizeCombined;
            set => Set(ref _usedSizeCombined, value);
        }

        /// <summary>
        /// Set from the profile policy on each successful load and passed to the helper by LockUi.
        /// </summary>
        public bool UiIsLocked
        {
            get => _uiIsLocked;
            set => Set(ref _uiIsLocked, value);
        }

        /// <summary>
        /// Filled from the first cloud-type destination's measurement time.
        /// </summary>
        public DateTime? LastChecked
        {
            get => _lastChecked;
            set => Set(ref _lastChecked, value);
        }

        public BackupJobModel SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }

        public ObservableCollection<BackupJobDetailModel> BackupJobDetails
        {
            get => _backupJobDetails;
            set => Set(ref _backupJobDetails, value);
        }

        
    }
}
