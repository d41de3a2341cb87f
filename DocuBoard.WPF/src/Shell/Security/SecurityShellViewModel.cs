/*
 * Drives the security tab of the application shell. It checks the user's rights to enable the tab
 * and its antivirus commands, and opens the security dashboards and wizards as windows or dialogs.
 * As a conductor, its single active item follows the selection in a customer navigation tree.
 * Initialize must run after construction to supply the home screen callback and build that tree,
 * and SecurityShellView observes the resulting activations through ActivationProcessed. An
 * open-actions counter is loaded on initialization and reloaded whenever an
 * OnGDataThreatInteraction message arrives through the event aggregator.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Authlogics;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Enums.Misc;
using DocuBoard.Logging;
using DocuBoard.WPF.Events.Security;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Antivirus.Bitdefender;
using DocuBoard.WPF.Views.AntivirusPolicyManagement;
using DocuBoard.WPF.Views.EvenlogDashboard;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using DocuBoard.WPF.Views.NavigationTree;
using DocuBoard.WPF.Views.TwoFactor;
using DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;
using DocuBoard.WPF.Views.VariableWizard;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Shell.Security
{
    /// <summary>
    /// Conductor&lt;object&gt; lets any content view model from the tree become the one active
    /// item, and IHandle registers it for the threat interaction message.
    /// </summary>
    public class SecurityShellViewModel : Conductor<object>, IShellNavigationItem, IHandle<OnGDataThreatInteraction>
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        private readonly ITwinverifyService _twinverifyService;
        private readonly IBitdefenderService _bitdefender;
        private CustomerNavigationTreeViewModel _customerNavigationTreeViewModel;
        /// <summary>
        /// Callback supplied by Initialize; it is null until then.
        /// </summary>
        private Action _showHomeScreen;
        private bool _isSelected;
        private int _gDataActionCount;
        private readonly IAppSettingsService _appSettingsService;
        private bool _isFalconManagementUiActive;
        private bool _isEnabled;

        public SecurityShellViewModel(IMessageManager messageManager,
            IWindowManager windowManager,
            IAuthenticationHandler authenticationHandler,
            IAssetManagementAntivirusProductService antivirusProductService,
            IEventAggregator eventAggregator,
            ITwinverifyService twinverifyService,
            IBitdefenderService bitdefender,
            IAppSettingsService appSettingsService)
        {
            // Subscribing on the UI thread makes the aggregator call HandleAsync there, so the
            // count's change notification is raised on the UI thread.
            eventAggregator.SubscribeOnUIThread(this);

            _messageManager = messageManager;
            _windowManager = windowManager;
            _authenticationHandler = authenticationHandler;
            _antivirusProductService = antivirusProductService;
            _twinverifyService = twinverifyService;
            _appSettingsService = appSettingsService;
            _bitdefender = bitdefender;

            // Commands are created in the constructor so they exist before the view binds to them;
            // building them also queries the antivirus token right once.
            InitCommands();

            // The returned task is already completed, because RefreshModuleRightsAsync blocks
            // until the right check finishes; Forget only discards it.
            RefreshModuleRightsAsync().Forget();
        }

        #region Commands

        public ICommand ShowHomeScreenCommand { get; private set; }
        public ICommand OpenBitlockerCommand { get; private set; }
        public ICommand OpenCyberSafeCommand { get; private set; }
        public ICommand OpenNtfsCommand { get; private set; }
        public ICommand SecurityCenterCommand { get; private set; }
        public ICommand AntivirusCommand { get; private set; }
        public ICommand OpenBitdefenderDashboardCommand { get; private set; }
        public ICommand OpenGDataDashboardCommand { get; private set; }
        public ICommand OpenSettingsCommand { get; private set; }
        public ICommand OpenHelpCommand { get; private set; }
        public ICommand OpenCommunityCommand { get; private set; }
        public ICommand OpenAuthlogicsManagementCommand { get; private set; }
        public ICommand OpenFalconManagementDashboardCommand { get; private set; }

        #endregion

        #region Properties

        public BitmapImage HomeScreenIcon => new(ProductBrandingConfig.ProductBranding.ProductIcon);

        public CustomerNavigationTreeViewModel CustomerNavigationTreeViewModel
        {
            get
            {
                return _customerNavigationTreeViewModel;
            }
            // Moving the PropertyChanged handler from the old tree's inner model to the new one
            // means selection events come only from the currently assigned tree.
            set
            {
                if (_customerNavigationTreeViewModel?.BasicNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged -= BasicNavigationTreeViewModelPropertyChanged;
                }

                _customerNavigationTreeViewModel = value;

                if (_customerNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged += BasicNavigationTreeViewModelPropertyChanged;
                }

                NotifyOfPropertyChange();
            }
        }

        public string Title => LocalizedStrings.Sicherheit;

        #endregion

        #region Interface implementation of IShellNavigationItem

        public ShellSelectedTab TabType => ShellSelectedTab.Security;

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }

        /// <summary>
        /// AsyncContext.Run blocks the caller until HasRight completes, so IsEnabled is set before
        /// the method returns; the tab is enabled only when the antivirus management right check
        /// succeeds.
        /// </summary>
        public Task RefreshModuleRightsAsync()
        {
            Result result = AsyncContext.Run(async () => await _authenticationHandler.HasRight((int)Rights.AntivirusManagement));
            IsEnabled = result.IsSuccess;
            return Task.CompletedTask;
        }

        public bool IsFalconManagementUiActive
        {
            get => _isFalconManagementUiActive;
            set => Set(ref _isFalconManagementUiActive, value);
        }

        public bool Initialized { get; set; }
        public int GDataActionCount
        {
            get => _gDataActionCount;
            set => Set(ref _gDataActionCount, value);
        }

        #endregion

        #region OnClick commands

        private void InitCommands()
        {
            ShowHomeScreenCommand = new DelegateCommand(ShowHomeScreen);

            OpenBitlockerCommand = new DelegateCommand(OpenBitlocker);

            OpenCyberSafeCommand = new DelegateCommand(OpenCyberSafe);

            OpenNtfsCommand = new DelegateCommand(OpenNtfs);

            SecurityCenterCommand = new DelegateCommand(SecurityCenter);

            // The right is fetched once here, and every CanExecute below reuses this captured
            // Result, so a right granted or revoked later is not seen until a new view model is
            // built.
            var antivirusRight = AsyncContext.Run(() => _authenticationHandler.HasRight((int)Rights.AntipirusManagmentUpdateAndScanTokens));
            AntivirusCommand = new AsyncCommand(Antivirus, () => antivirusRight.IsSuccess);
            // This command needs both Features.BitdefenderAPI and the right; the non-short-circuit
            // & evaluates both operands but yields true only when both are true.
            OpenBitdefenderDashboardCommand = new AsyncCommand(OpenBitdefenderDashboard, () => Features.BitdefenderAPI & antivirusRight.IsSuccess);
            OpenGDataDashboardCommand = new AsyncCommand(OpenGDataDashboard, () => antivirusRight.IsSuccess);
            // Settings open through the monitoring shell's static OpenSettings with a null
            // argument.
            OpenSettingsCommand = new AsyncCommand(() => MonitoringShellViewModel.OpenSettings(null));
            OpenHelpCommand = new DelegateCommand(() => Process.Start("https://help.sybero.com/hc/de/sections/47015495628311-BotMon"));
            OpenCommunityCommand = new DelegateCommand(OpenCommunity);
            OpenAuthlogicsManagementCommand = new AsyncCommand(OpenAuthlogicsManagement);
            OpenFalconManagementDashboardCommand = new AsyncCommand(OpenFalconManagementDashboard);
        }

        /// <summary>
        /// Initialize must have stored the callback first, because invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        private void ShowHomeScreen()
        {
            _showHomeScreen();
        }

        private void OpenBitlocker()
        {
            // The view model is resolved from the IoC container and initialized before it is
            // handed to the window manager.
            var bitlockerViewModel = IoC.Get<BitlockerDashboard.BitlockerViewModel>();
            bitlockerViewModel.Initialize();

            var windowSetting = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(bitlockerViewModel, null, windowSetting);
        }

        private void OpenCyberSafe()
        {
            // A missing or whitespace-only CyberSafe app setting makes the command do nothing
            // instead of starting a process.
            var path = ConfigurationManager.AppSettings["CyberSafe"];
            if (!string.IsNullOrWhiteSpace(path))
            {
                Process.Start(path);
            }
        }

        private void OpenNtfs()
        {
            // This wizard is built directly with the authorization analysis pages rather than
            // resolved from IoC.
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration
                    .SetAuthorizationAnalysisPages());

            var windowSetting = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSetting);
        }


        private void SecurityCenter()
        {
            var eventlogShellViewModel = IoC.Get<EventlogShellViewModel>();
            eventlogShellViewModel.Initialize();

            var windowSetting = WindowSettings.WithSize(1228, 669, 700, 600);
            // Caliburn.Micro's ShowDialogAsync opens this view modally, whereas the Bitlocker and
            // NTFS views open through ShowWindowAsync as ordinary windows.
            _windowManager.ShowDialogAsync(eventlogShellViewModel, null, windowSetting);
        }

        private Task Antivirus()
        {
            var antivirusPolicyManagementViewModel = IoC.Get<AntivirusPolicyManagementViewModel>();
            antivirusPolicyManagementViewModel.Initialize();

            // Returning the window task lets the AsyncCommand track it until it completes.
            return _windowManager.ShowRiverWindowAsync(antivirusPolicyManagementViewModel);
        }

        private Task OpenBitdefenderDashboard()
        {
            var bitdefenderDashboard = IoC.Get<BitdefenderDashboardViewModel>();
            bitdefenderDashboard.Initialize();

            return _windowManager.ShowRiverWindowAsync(bitdefenderDashboard);
        }

        private Task OpenGDataDashboard()
        {
            var gDataSecurityDashboard = IoC.Get<GDataDashboard.GDataSecurityDashboardViewModel>();
            gDataSecurityDashboard.Initialize();

            return _windowManager.ShowRiverWindowAsync(gDataSecurityDashboard);
        }

        private Task OpenAuthlogicsManagement()
        {
            // Before the management window opens, the participation routine may ask the user to
            // join and record the answer.
            ManageTwinverifyParticipationDialog();

            var twinverifyManagement = IoC.Get<TwinverifyManagementViewModel>();
            twinverifyManagement.Initialize();

            return _windowManager.ShowRiverWindowAsync(twinverifyManagement);
        }

        private Task OpenFalconManagementDashboard()
        {
            var falconmanagementDashboard = IoC.Get<FalconManagementDashboard.FalconManagementDashboardViewModel>();
            falconmanagementDashboard.Initialize();

            return _windowManager.ShowRiverWindowAsync(falconmanagementDashboard);
        }

        /// <summary>
        /// Records the current user as participating when no participation is stored yet. It reads
        /// the stored settings, asks through a dialog, checks the BrandingSupportAction right and
        /// then saves. Any exception along the way is logged and swallowed, so the caller never
        /// sees a failure.
        /// </summary>
        private async Task ManageTwinverifyParticipationDialog()
        {
            try
            {
                TwinverifyMspParticipationDTO settings = await _twinverifyService.GetTwinverifyMspParticipationSettings();
                // This user's FullName is what gets saved as the participant.
                var currentUser = (await IoC.Get<IAssetManagementServerService>().GetLoggedInUser()).Data;

                // A stored user name means participation is already recorded, so no dialog is
                // shown.
                if (settings.User != string.Empty)
                {
                    return;
                }

                var twinverifyParticipateDialog = IoC.Get<TwinverifyParticipateDialogViewModel>();

                // Awaits the dialog result; only an explicit false cancels, a null result
                // continues to the rights check.
                bool? dialogResult = await twinverifyParticipateDialog.ShowDialog();
                if (dialogResult == false)
                {
                    return;
                }

                // Even after the user agrees, only accounts with the BrandingSupportAction right
                // may save; others get a stop warning and nothing is stored.
                Result result = await _authenticationHandler.HasRight((int)Rights.BrandingSupportAction);
                if (!result.IsSuccess)
                {
                    _messageManager.Show(LocalizedStrings.SecurityShellViewModel_ManageTwinverifyParticipationDialog_Nur_Administratoren_können_diese_Aktion_durchführen, LocalizedStrings.Warnung, MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                await _twinverifyService.SaveTwinverifyMspParticipation(new TwinverifyMspParticipationDTO {User = currentUser.FullName, IsParticipating = true});
            }
            catch (Exception e)
            {
                // Only the message and the exception are logged; no message box tells the user.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
            }
        }
        private void OpenCommunity()
        {
            Process.Start("https://help.sybero.com/hc/de/community/topics");
        }

        #endregion

        // ReSharper disable once FlagArgument
        public void Initialize(Action showHomeScreen)
        {
            // Once the callback is stored, ShowHomeScreenCommand can be used.
            _showHomeScreen = showHomeScreen;

            // Assigning through the property hooks the selection handler before the tree is
            // initialized, so any selection change raised during Initialize(true) already reaches
            // the conductor.
            CustomerNavigationTreeViewModel = IoC.Get<CustomerNavigationTreeViewModel>();
            CustomerNavigationTreeViewModel.Initialize(true);
            // The count and the settings are loaded on a thread-pool task, so Initialize returns
            // at once; the count is loaded first, then the settings.
            Task.Run(async () =>
            {
                GDataActionCount = await _antivirusProductService
                    .GetGDataOpenActionsCount();
                await LoadFalconSettings();
            });
        }

        /// <summary>
        /// Leaves IsFalconManagementUiActive false when the settings are null, the flag is null, or
        /// loading throws.
        /// </summary>
        private async Task LoadFalconSettings()
        {
            try
            {
                var falconApiSettings = await _appSettingsService.GetFalconApiSettings();
                IsFalconManagementUiActive = falconApiSettings?.IsFalconManagementUiActive ?? false;
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("LoadFalconSettings " + e.Message, e);
                IsFalconManagementUiActive = false;
            }
        }
        private void BasicNavigationTreeViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SelectedTreeItemViewModel changes react here; other tree property notifications
            // are ignored.
            if (e.PropertyName == nameof(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel.SelectedTreeItemViewModel))
            {
                // Passing false deactivates the current item without closing it before the
                // selected node's content becomes the active item; a null selection or a node
                // without content passes null.
                DeactivateItemAsync(ActiveItem, false);
                ActivateItemAsync(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel?.ContentViewModel);
            }
        }

        #region HandleMessage

        public async Task HandleAsync(OnGDataThreatInteraction message, CancellationToken cancellationToken)
        {
            // Each message re-queries the open action count instead of adjusting it locally, so
            // the value follows the service's current total.
            GDataActionCount = await _antivirusProductService.GetGDataOpenActionsCount();
        }

        #endregion
    }
}
