/*
 * Shell tab view model for patch management that exposes commands opening the agent dashboard,
 * package managers, deployment, Windows updates, uninstall, settings, help and community windows.
 * Availability comes from right checks on the authentication handler: IsEnabled,
 * WindowsUpdateEnabled (also gated by a feature flag) and the deployment command's can-execute. As
 * a single-item conductor it shows the content view model of whatever is selected in the customer
 * navigation tree. The constructor builds the commands and starts the right checks. Initialize
 * must run afterwards to store the home-screen callback and attach the tree whose selection
 * changes swap the active item.
 */
using Bradefen.Interfaces.Administration.Connections;
using Caliburn.Micro;

using DevExpress.Mvvm;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Resources;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;
using DocuBoard.WPF.Views.NavigationTree;
using DocuBoard.WPF.Views.PackageManagement;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment;
using DocuBoard.WPF.Views.SoftwareDeployment;
using DocuBoard.WPF.Views.VariableWizard;
using DocuBoard.WPF.Views.WinUpdates.Views;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using static DocuBoard.WPF.Setup.Features;

namespace DocuBoard.WPF.Views.Shell.PatchManagement
{
    public class PatchShellViewModel : Conductor<object>, IShellNavigationItem
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Holds the tree whose inner BasicNavigationTreeViewModel's PropertyChanged is subscribed,
        /// so the stored instance decides which content this conductor shows.
        /// </summary>
        private CustomerNavigationTreeViewModel _customerNavigationTreeViewModel;
        /// <summary>
        /// Set only by Initialize; until then it is null, so the home-screen command relies on
        /// Initialize having run first.
        /// </summary>
        private Action _showHomeScreen;
        private bool _isSelected;
        private bool _windowsUpdateEnabled;
        private bool _isEnabled;

        public PatchShellViewModel( IMessageManager messageManager,
                                    IWindowManager windowManager,
                                    IAuthenticationHandler authenticationHandler)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            _authenticationHandler = authenticationHandler;

            InitCommands();
            // RefreshModuleRightsAsync blocks until the right check finishes, so IsEnabled is
            // already set when the constructor returns; Forget just discards the completed task.
            RefreshModuleRightsAsync().Forget();
            // Async void call, so WindowsUpdateEnabled may only be updated after the constructor
            // has returned, once the awaited right check completes.
            EnableWindowsUpdate();
        }

        private void InitCommands()
        {
            ShowHomeScreenCommand = new DelegateCommand(ShowHomeScreen);
            OpenAgentDashboardCommand = new DelegateCommand(OpenAgentDashboard);
            OpenPackageManagerCommand = new DelegateCommand(OpenPackageManager);
            // The can-execute predicate runs the right check synchronously through
            // AsyncContext.Run each time WPF re-queries it; a SecureSysAdmin login enables the
            // command even when the right check does not succeed.
            OpenDeploymentCommand = new DelegateCommand(OpenDeployment, () => AsyncContext.Run(() => _authenticationHandler.HasRight(20800105, false)).IsSuccess|| TicketManager.LoginKind == WebLoginType.SecureSysAdmin);
            OpenWindowsUpdatesCommand = new AsyncCommand(OpenWindowsUpdates);
            UninstallCommand = new DelegateCommand(Uninstall);
            OpenSettingsCommand = new AsyncCommand(() => DocuBoard.WPF.Views.Monitoring.MonitoringShell.MonitoringShellViewModel.OpenSettings(null));
            OpenHelpCommand = new DelegateCommand(() => System.Diagnostics.Process.Start(FeaturesHelper.DocsUrl));
            OpenCommunityCommand = new DelegateCommand(OpenCommunity);
            // Enabled only when BrimeVanProVersion is true.
            OpenOwnPackagesCommand = new DelegateCommand(OpenOwnPackages, CanOpenOwnPackages);
        }

        #region Commands
        public ICommand ShowHomeScreenCommand { get; private set; }
        public ICommand OpenAgentDashboardCommand { get; private set; }
        public ICommand OpenPackageManagerCommand { get; private set; }
        public ICommand OpenDeploymentCommand { get; private set; }
        public ICommand OpenComplianceCommand { get; private set; }
        public ICommand OpenWindowsUpdatesCommand { get; private set; }
        public ICommand UninstallCommand { get; private set; }
        public ICommand OpenSettingsCommand { get; private set; }
        public ICommand OpenHelpCommand { get; private set; }
        public ICommand OpenCommunityCommand { get; private set; }
        public ICommand OpenOwnPackagesCommand { get; private set; }
        #endregion

        #region Properties
        public bool WindowsUpdateEnabled
        {
            get => _windowsUpdateEnabled;
            set => Set(ref _windowsUpdateEnabled, value);
        }

        /// <summary>
        /// Builds a new BitmapImage from the branding icon on every read rather than caching one.
        /// </summary>
        public BitmapImage HomeScreenIcon => new BitmapImage(ProductBrandingConfig.ProductBranding.ProductIcon);

        public CustomerNavigationTreeViewModel CustomerNavigationTreeViewModel
        {
            get => _customerNavigationTreeViewModel;
            set
            {
                // Detaches the handler from the previous tree first, so a replaced tree no longer
                // drives the active item and reassigning the same instance does not attach the
                // handler twice.
                if (_customerNavigationTreeViewModel?.BasicNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged -=
                        BasicNavigationTreeViewModelPropertyChanged;
                }

                _customerNavigationTreeViewModel = value;

                if (_customerNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged +=
                        BasicNavigationTreeViewModelPropertyChanged;
                }
                NotifyOfPropertyChange(() => CustomerNavigationTreeViewModel);
            }
        }
        #endregion

        #region IShellNavigationItem inplementation
        public string Title => Strings.PatchManagement;

        public ShellSelectedTab TabType => ShellSelectedTab.PatchManagement;
       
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
        public bool Initialized { get; set; } = false;
        #endregion

        /// <summary>
        /// Despite the Task signature the work is synchronous: AsyncContext.Run waits for HasRight,
        /// IsEnabled takes its IsSuccess, and an already completed task is returned.
        /// </summary>
        public Task RefreshModuleRightsAsync()
        {
            var result = AsyncContext.Run(async () =>
            {
                var res = await _authenticationHandler.HasRight(20800067, false);
                return res;
            });

            IsEnabled = result.IsSuccess;

            return Task.CompletedTask;
        }
        #region HelperMethods
        private void ShowHomeScreen()
        {
            // Calls the callback stored by Initialize.
            _showHomeScreen();
        }
      
        private void OpenAgentDashboard()
        {
            var viewModel = IoC.Get<AgentDashboardViewModel>();
            var winSet = WindowSettings.WithSize(1150, 600, 700, 600);

            // The show call is not awaited, so the window opens while Initialize below loads the
            // dashboard in the background.
            _windowManager.ShowWindowAsync(viewModel, settings: winSet);
            viewModel.Initialize().Forget();
        }

        private void OpenPackageManager()
        {
            var viewModel = IoC.Get<PackageManagementViewModel>();
            var winSet = WindowSettings.WithSize(1024, 700, 700, 600);

            _windowManager.ShowWindowAsync(viewModel, settings: winSet);
        }

        private void OpenDeployment()
        {
            // SecureSysAdmin logins get the variable wizard configured with deployment pages,
            // while other logins get the job management view, whose Initialize is started without
            // awaiting before the window is shown.
            if (TicketManager.LoginKind == WebLoginType.SecureSysAdmin)
            {
                var variableWizardVM = new VariableWizardViewModel(VariableWizardConfiguration.SetDeploymentPages());
                var winSet = WindowSettings.WithSize(950, 600, 700, 600);

                _windowManager.ShowWindowAsync(variableWizardVM, settings: winSet);
            }
            else
            {
                var viewModel = IoC.Get<SoftwareDeploymentJobManagementViewModel>();
                viewModel.Initialize().Forget();
                var winSet = WindowSettings.WithSize(1228, 669, 700, 600);
                _windowManager.ShowWindowAsync(viewModel, settings: winSet);
            }
        }
       

        /// <summary>
        /// Returns the task of ShowRiverWindowAsync so the AsyncCommand awaits the window call,
        /// while the view model's Initialize is fired beforehand and not awaited.
        /// </summary>
        private Task OpenWindowsUpdates()
        {
            var viewModel = IoC.Get<WindowsUpdateManagementViewModel>();
            viewModel.Initialize().Forget();
            return _windowManager.ShowRiverWindowAsync(viewModel);
        }

        private void Uninstall()
        {
            // Same wizard view model as the SecureSysAdmin deployment path, but built from the
            // uninstall page configuration.
            VariableWizardViewModel variableWizardVM = new VariableWizardViewModel(VariableWizardConfiguration.SetUninstallPages());
            var winSet = WindowSettings.WithSize(950, 603, 700, 603);
  
            _windowManager.ShowWindowAsync(variableWizardVM, settings: winSet);
        }

        private bool CanOpenOwnPackages()
        {
            // BrimeVanProVersion is read through the static import of Features.
            return BrimeVanProVersion;
        }
        private void OpenOwnPackages()
        {
            var viewModel = IoC.Get<OwnPackageManagmentViewModel>();
            var winSet = WindowSettings.WithSize(1024, 700, 700, 600);

            // Unlike the other openers, this one uses ShowDialogAsync instead of ShowWindowAsync.
            _windowManager.ShowDialogAsync(viewModel, settings: winSet);
        }

        private void OpenCommunity()
        {
            System.Diagnostics.Process.Start(@"https://community.example");
        }
        #endregion

        #region IShellNavigationItem implementation

        /// <summary>
        /// Assigning through the property hooks the tree's selection changes before the tree is
        /// initialized, so selection changes raised during Initialize(true) already reach the
        /// conductor.
        /// </summary>
        public void Initialize(Action showHomeScreen)
        {
            _showHomeScreen = showHomeScreen;

            CustomerNavigationTreeViewModel = IoC.Get<CustomerNavigationTreeViewModel>();
            CustomerNavigationTreeViewModel.Initialize(true);
        }

        /// <summary>
        /// Both the right check and the Setup.Features.WindowsUpdate flag must be true; if the
        /// check fails, the flag is not enough.
        /// </summary>
        private async void EnableWindowsUpdate()
        {
            var result = await _authenticationHandler.HasRight(20800070, false);
            WindowsUpdateEnabled = result.IsSuccess && Setup.Features.WindowsUpdate;
        }
        #endregion

        /// <summary>
        /// When the tree's SelectedTreeItemViewModel changes, the current item is deactivated
        /// without closing (false) and the selected item's ContentViewModel is activated; the
        /// null-conditionals yield null when nothing is selected. Neither call is awaited.
        /// </summary>
        private void BasicNavigationTreeViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_customerNavigationTreeViewModel.BasicNavigationTreeViewModel.SelectedTreeItemViewModel))
            {
                DeactivateItemAsync(ActiveItem, false);
                ActivateItemAsync(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel?.ContentViewModel);
            }
        }
    }
}
