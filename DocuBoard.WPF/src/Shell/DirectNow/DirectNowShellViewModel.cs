/*
 * Backs the DirectNow tab of the shell. It enables the tab from licenses and a right, hosts a
 * DirectNowMainViewModel, and starts SupRemo, TeamViewer, DirectNow and DirectNow Plus sessions
 * for a device. Which remote tools are shown comes from locally stored TeamviewerSettings, read in
 * the constructor and again for each ConnectivityHandler message. Initialize must run before that
 * message arrives or a session is started, because those paths use the main view model it creates.
 * SupRemo starts load device data into a cached list, validate it, and then hand off to a helper
 * without awaiting it.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Views.Shell.DirectNow.Event;
using Microsoft.VisualStudio.Threading;
using Zenvirix.DevExpressControls.Controls.DirectNow.MainView;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ActionManager = Nito.AsyncEx.AsyncContext;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.Shell.DirectNow
{
    public class DirectNowShellViewModel : Conductor<object>, IShellNavigationItem, IHandle<ConnectivityHandler>
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly ISupRemoService _supRemoService;
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IContextMenuHelper _contextMenuHelper;
        private DirectNowMainViewModel _directNowMainViewModel;

        private bool _isSelected;
        /// <summary>
        /// Set by Initialize. ShowHomeScreen calls it with no null check, so it is null until then.
        /// </summary>
        private Action _showHomeScreen;
        /// <summary>
        /// Filled by LoadSupRemoData and read by both StartSupRemoSession overloads. Only its first
        /// entry is ever checked.
        /// </summary>
        private List<SupRemoInformationDTO> _supRemoInformation;
        private readonly IEventAggregator _eventAggregator;

        private bool _teamviewerSetting;
        private bool _supremoSetting;

        private bool _isEnabled;

        public DirectNowShellViewModel(ISupRemoService supRemoService, IMessageManager messageManager,
            IAssetManagementServerService serverService, IWindowManager windowManager, IAuthenticationHandler authenticationHandler, ILocalInformationStorageService localInformationStorageService,
            IContextMenuHelper contextMenuHelper, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _supRemoService = supRemoService;
            _messageManager = messageManager;
            _serverService = serverService;
            _windowManager = windowManager;
            _localInformationStorageService = localInformationStorageService;
            _contextMenuHelper = contextMenuHelper;

            // A missing flag (null) counts as false. With no stored values, Supremo is visible and
            // TeamViewer is hidden, because Supremo shows unless its stored flag is true.
            var teamviewerSetting = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();
            TeamviewerSetting = teamviewerSetting.Teamviewer ?? false;
            SupremoSetting = !(teamviewerSetting.Supremo ?? false);

            _authenticationHandler = authenticationHandler.AllLicensesRequired(false)
                .SetRequiredLicenses(ApplicationKind.BrimevanPro, ApplicationKind.BrimevanDirectNowRealtimeConnection);

            ShowHomeScreenCommand = new DelegateCommand(ShowHomeScreen);
            StartSupRemoSessionRibboCommand = new DelegateCommand(StartSupRemoSession, CanStartSupRemoSession);
            StartDirectNowSessionCommand =
                new DelegateCommand<int>(StartDirectNowSession, DirectNowMainViewModel?.SelectedResult?.IsCategory == false);
            StartDirectNowPlusSessionCommand =
                new DelegateCommand<int>(StartDirectNowPlusConnection, DirectNowMainViewModel?.SelectedResult?.IsCategory == false);
            StartTeamviewerSessionRibbonCommand = new DelegateCommand(StartTeamviewerSession, CanStartTeamViewerSession);
            // The discarded task is already completed, since RefreshModuleRightsAsync does all its
            // work synchronously before returning.
            _ = RefreshModuleRightsAsync();
            // Subscribed last, once all state is set, so ConnectivityHandler messages reach a
            // fully built instance, on the UI thread.
            _eventAggregator.SubscribeOnUIThread(this);
        }

        /// <summary>
        /// Builds a new BitmapImage on every read of the property.
        /// </summary>
        public BitmapImage HomeScreenIcon => new BitmapImage(ProductBrandingConfig.ProductBranding.ProductIcon);
        public ICommand ShowHomeScreenCommand { get; set; }
        public ICommand StartSupRemoSessionRibboCommand { get; set; }
        public ICommand<int> StartDirectNowSessionCommand { get; set; }
        public ICommand<int> StartDirectNowPlusSessionCommand { get; set; }
        public ICommand StartTeamviewerSessionRibbonCommand { get; set; }

        public DirectNowMainViewModel DirectNowMainViewModel
        {
            get => _directNowMainViewModel;
            set => Set(ref _directNowMainViewModel, value);
        }

        public string Title => "DirectNow";
        public ShellSelectedTab TabType => ShellSelectedTab.DirectNow;

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        public bool TeamviewerSetting
        {
            get => _teamviewerSetting;
            set => _teamviewerSetting = value;
        }

        public bool SupremoSetting
        {
            get => _supremoSetting;
            set => _supremoSetting = value;
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }

        public bool Initialized { get; set; }

        public Task RefreshModuleRightsAsync()
        {
            // AsyncContext.Run blocks the calling thread until the right check finishes, so the
            // returned Task is always already completed.
            var supRemoEnabledResult = ActionManager.Run(async () =>
                await _authenticationHandler.HasRight(20800069, false));
            // The tab is enabled only when the handler reports a license and the right check
            // succeeded.
            IsEnabled = _authenticationHandler.HasLicense && supRemoEnabledResult.IsSuccess;
            return Task.CompletedTask;
        }

        public void Initialize(Action showHomeScreen)
        {
            _showHomeScreen = showHomeScreen;

            // Resolved here rather than in the constructor. Until this runs, the Can... predicates
            // return false through the null-conditional chain, and HandleAsync dereferences the
            // property without a check.
            DirectNowMainViewModel = IoC.Get<DirectNowMainViewModel>();
            DirectNowMainViewModel.InitializeActions(StartSupRemoSession, StartDirectNowSession, StartTeamviewerSession);
            DirectNowMainViewModel.Supremo = SupremoSetting ? Visibility.Visible : Visibility.Collapsed;
            DirectNowMainViewModel.TeamViewer = TeamviewerSetting ? Visibility.Visible : Visibility.Collapsed;
            DirectNowMainViewModel.Initialize();
        }

        private async Task<bool> LoadSupRemoData()
        {
            // Returns false only when there is no selected result or its I3D is null. A failed
            // service call still returns true and leaves _supRemoInformation as it was: null, or
            // the list from an earlier call.
            if (!(DirectNowMainViewModel?.SelectedResult?.I3D).HasValue)
            {
                return false;
            }

            // The query is for the currently selected result's device, whatever deviceI3D the
            // calling overload received.
            var infoResult = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter
            {
                DeviceI3Ds = DirectNowMainViewModel.SelectedResult.I3D.ObjectToList()
            });

            if (infoResult.IsSuccess)
            {
                _supRemoInformation = infoResult.Data;
            }

            return true;
        }

        /// <summary>
        /// The rights check runs first. The SupRemo data then loaded belongs to the selected
        /// result, while the session starts for the deviceI3D argument.
        /// </summary>
        private async void StartSupRemoSession(int deviceI3D)
        {
            await _authenticationHandler.ThrowIfRightIsMissing(20800059,
                LocalizedStrings.DirectNowShellViewModel_StartRemoteConnection);
            var dataLoaded = await LoadSupRemoData();
            if (!dataLoaded)
            {
                return;
            }

            var supRemoHelper = new SupRemoRemoteControlHelper(_supRemoService, _messageManager);
            // Rejects the session when the first cached entry has Installed == false or lacks a
            // remote ID or password. A null or empty list gives a null ID, so IsNullOrWhiteSpace
            // is true and the error shows. Installed == null on its own does not trigger it.
            if (_supRemoInformation?.FirstOrDefault()?.Installed == false
                || string.IsNullOrWhiteSpace(_supRemoInformation?.FirstOrDefault()?.RemoteID)
                || string.IsNullOrWhiteSpace(_supRemoInformation?.FirstOrDefault()?.RemotePassword))
            {
                _messageManager.ShowError(
                    LocalizedStrings
                        .DirectNowShellViewModel_SupremoErrorInstalledOrConfiguration,
                    Resources.LocalizedStrings.ErrorTitleHeader,
                    MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            // Forget starts the helper's task without awaiting it, so this handler returns while
            // the session is still starting.
            supRemoHelper.StartSupRemoRemoteSessionAsync(deviceI3D).Forget();
        }

        /// <summary>
        /// Same flow as the int overload, but the target is the DeviceI3D of the main view model's
        /// current Device.
        /// </summary>
        private async void StartSupRemoSession()
        {
            await _authenticationHandler.ThrowIfRightIsMissing(20800059,
                LocalizedStrings.DirectNowShellViewModel_StartRemoteConnection);

            var dataLoaded = await LoadSupRemoData();
            if (!dataLoaded)
            {
                return;
            }

            var supRemoHelper = new SupRemoRemoteControlHelper(_supRemoService, _messageManager);
            if (_supRemoInformation?.FirstOrDefault()?.Installed == false
                || string.IsNullOrWhiteSpace(_supRemoInformation?.FirstOrDefault()?.RemoteID)
                || string.IsNullOrWhiteSpace(_supRemoInformation?.FirstOrDefault()?.RemotePassword))
            {
                _messageManager.ShowError(
                    LocalizedStrings
                        .DirectNowShellViewModel_SupremoErrorInstalledOrConfiguration,
                    Resources.LocalizedStrings.ErrorTitleHeader,
                    MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            supRemoHelper.StartSupRemoRemoteSessionAsync(DirectNowMainViewModel.Device.DeviceI3D).Forget();
        }

        /// <summary>
        /// Every condition must hold: a selected non-category result (a null SelectedResult gives
        /// false), Supremo enabled, and a Device whose SupRemoInstalled is true. A null Device
        /// fails the last check.
        /// </summary>
        private bool CanStartSupRemoSession()
        {
            return DirectNowMainViewModel?.SelectedResult?.IsCategory == false
                && SupremoSetting
                && DirectNowMainViewModel.Device?.SupRemoInstalled == true
                ;
        }

        /// <summary>
        /// Same pattern as CanStartSupRemoSession, but it requires TeamViewer enabled and a
        /// non-null client ID on the current Device.
        /// </summary>
        private bool CanStartTeamViewerSession()
        {
            var result = DirectNowMainViewModel?.SelectedResult?.IsCategory == false
                            && TeamviewerSetting
                            && DirectNowMainViewModel.Device?.TeamviewerClientId != null;
            return result;
        }

        private void StartDirectNowPlusConnection(int deviceI3D)
        {
            // Zero or negative IDs, for example the default int 0, are logged with an
            // ArgumentException and reported to the user instead of being forwarded.
            if (deviceI3D <= 0)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.DirectNowShellViewModel_DevicesNotFound,
                    new ArgumentException(LocalizedStrings.DirectNowShellViewModel_DevicesNotFound, nameof(deviceI3D)));
                _messageManager.ShowError(LocalizedStrings.DirectNowShellViewModel_DevicesNotFound,
                    Resources.LocalizedStrings.ErrorTitleHeader,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            _contextMenuHelper.StartDirectNowPlusConnection(deviceI3D);
        }

        private async void StartDirectNowSession(int deviceI3D)
        {
            // HasRight receives true and a localized message. On failure this method shows nothing
            // itself and just stops.
            var authResult = await _authenticationHandler.HasRight(20800064,
                true, LocalizedStrings.DirectNowShellViewModel_NoStartDirectNowSessionRight);
            if (!authResult.IsSuccess)
            {
                return;
            }

            var deviceResult = await _serverService.GetAssetManagementDeviceTreeInformation(
                new AssetManagementDeviceTreeInformationFilter
                { I3Ds = deviceI3D.ObjectToList() });

            // Exactly one device must come back. A result with zero or two devices shows the error
            // with the service's Message, and so does an error result.
            if (deviceResult.IsError || deviceResult.Data.Count != 1)
            {
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.DirectNowShellViewModel_DirectNowSessionErrorMessage,
                        deviceResult.Message),
                        Resources.LocalizedStrings.ErrorTitleHeader,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var conectionView = IoC.Get<DirectNowShellConnectionViewModel>();
            //Important: We cant wait for Initialize() here, because otherwise we wont awake until the user finished the realtime session
            conectionView.Initialize(deviceResult.Data?.FirstOrDefault(), ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.RealTimeBaseUrl,
                TicketManager.Ticket).Forget();

            // The window opens only after Initialize has been started, and this awaits
            // ShowWindowAsync.
            var settings = WindowSettings.WithSize(1280, 768, 400, 300);
            await _windowManager.ShowWindowAsync(conectionView, settings: settings);
        }

        private void StartTeamviewerSession()
        {
            StartTeamviewerSession(DirectNowMainViewModel.Device.I3D);
        }

        private async void StartTeamviewerSession(int deviceI3D)
        {
            var deviceResult = await _serverService.GetAssetManagementDeviceTreeInformation(
                new AssetManagementDeviceTreeInformationFilter
                { I3Ds = deviceI3D.ObjectToList() });

            // Device data is fetched again instead of being taken from the current Device. The
            // session starts only when a first device exists and its client ID renders as a
            // non-blank string.
            if (deviceResult.Data?.FirstOrDefault() != null
                && !string.IsNullOrWhiteSpace(deviceResult.Data?.FirstOrDefault()?.TeamviewerClientId.ToString()))
            {
                _contextMenuHelper.StartTeamviewerSession(deviceResult.Data.FirstOrDefault()?.TeamviewerClientId);
            }
            else
            {
                // Every other outcome, including a null or empty Data list, shows this message box
                // instead.
                _messageManager.Show(string.Format(LocalizedStrings.DirectNowShellViewModel_TeamviewerStartFailed), LocalizedStrings.DirectNowShellViewModel_DeviceNotFound,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void ShowHomeScreen()
        {
            _showHomeScreen();
        }

        public Task HandleAsync(ConnectivityHandler message, CancellationToken cancellationToken)
        {
            // Repeats the constructor's settings read, so changes to the stored TeamviewerSettings
            // take effect without recreating the view model.
            var teamviewerSetting = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();
            TeamviewerSetting = teamviewerSetting.Teamviewer ?? false;
            SupremoSetting = !(teamviewerSetting.Supremo ?? false);

            DirectNowMainViewModel.Supremo = SupremoSetting ? Visibility.Visible : Visibility.Collapsed;
            DirectNowMainViewModel.TeamViewer = TeamviewerSetting ? Visibility.Visible : Visibility.Collapsed;
            // The two setting properties assign their fields without raising PropertyChanged, so
            // bindings are refreshed here. The main view model's Supremo and TeamViewer properties
            // are notified as well.
            NotifyOfPropertyChange(() => SupremoSetting);
            NotifyOfPropertyChange(() => TeamviewerSetting);
            DirectNowMainViewModel.NotifyOfPropertyChange(() => DirectNowMainViewModel.TeamViewer);
            DirectNowMainViewModel.NotifyOfPropertyChange(() => DirectNowMainViewModel.Supremo);
            return Task.CompletedTask;
        }
    }
}
