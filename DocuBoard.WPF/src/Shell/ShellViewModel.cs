/*
 * Drives the main inventory shell. It conducts a single active content screen that follows the
 * customer navigation tree's selection, and it builds the ribbon whose commands open wizards,
 * dialogs and reports, hiding or disabling parts of it by feature flags and user rights. The
 * constructor starts a delayed configuration-database check in the background and evaluates one
 * module right into IsEnabled before it returns. Initialize must be called next: it stores the
 * home-screen callback, starts building the ribbon without awaiting it, and attaches the
 * navigation tree. Ribbon events then add or remove pages in the first ribbon category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.BusinessLogic.Administration.Rights;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DataObjects;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.Ribbon;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Implementations.ReportEngine;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser;
using DocuBoard.WPF.Views.Administration.Client;
using DocuBoard.WPF.Views.Administration.CreateBradefenConfigDb;
using DocuBoard.WPF.Views.Administration.Customer;
using DocuBoard.WPF.Views.Administration.Personal;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement;
using DocuBoard.WPF.Views.LicenseContainers;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using DocuBoard.WPF.Views.NavigationTree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Templates;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using DocuBoard.WPF.Views.PackageManagement;
using DocuBoard.WPF.Views.ScheduledTasks.TaskList;
using DocuBoard.WPF.Views.SoftwareClassification;
using DocuBoard.WPF.Views.VariableWizard;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using WindowSettings = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings;

namespace DocuBoard.WPF.Views.Shell
{
    /// <summary>
    /// Caliburn's Conductor&lt;object&gt; keeps one ActiveItem at a time. The two IHandle
    /// interfaces let the event aggregator push ribbon pages in and out. IShellNavigationItem
    /// exposes Title, TabType, IsSelected and IsEnabled to the hosting shell.
    /// </summary>
    public sealed class ShellViewModel : Conductor<object>, IHaveRibbon, IHandle<ShowRibbonCategoryEvent>,
        IHandle<HideRibbonCategoryEvent>, IShellNavigationItem
    {
        private readonly IAppUserService _appUserService;
        /// <summary>
        /// Holds the instance returned by SetRequiredRights in the constructor, not the parameter
        /// as passed in. Every HasRight call in RefreshModuleRightsAsync and CreateRibbon goes
        /// through this instance.
        /// </summary>
        private readonly DocuBoard.WPF.Setup.IAuthenticationHandler _authenticationHandler;
        private readonly IMessageManager _messageManager;
        private readonly ILocalInformationStorageService _localInformationService;
        private readonly IReportManager _reportManager;
        private readonly IUserRightsService _userRightsService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Ribbon model bound by the view. It stays null until CreateRibbon assigns it, and every
        /// page that is built or received by event is placed in its first category.
        /// </summary>
        private IObservableCollection<RibbonCategoryViewModel>? _categories;
        /// <summary>
        /// Backing field for the navigation tree. The property setter moves the PropertyChanged
        /// subscription whenever this value changes.
        /// </summary>
        private CustomerNavigationTreeViewModel? _customerNavigationTreeViewModel;
        private RibbonPageViewModel? _selectedpage;
        /// <summary>
        /// Home-screen callback supplied by Initialize. It is null until then, and the Dashboard
        /// ribbon command invokes it through ShowHomeScreen.
        /// </summary>
        private Action? _showHomeScreen;
        private bool _isSelected;
        /// <summary>
        /// Result of the module-right check in RefreshModuleRightsAsync. It is false from
        /// construction until that check succeeds or is treated as a success.
        /// </summary>
        private bool _isEnabled;

        /// <summary>
        /// Resolved by the container. Besides storing the services, it subscribes to ribbon events,
        /// starts the configuration-database check in the background, and runs the module-right
        /// check to completion before returning, so a new instance already has IsEnabled set.
        /// </summary>
        public ShellViewModel(
            IWindowManager windowManager,
            IEventAggregator eventAggregator,
            IMessageManager messageManager,
            IReportManager reportManager,
            ILocalInformationStorageService localInformationService,
            IUserRightsService userRightsService,
            IAppUserService appUserService,
            DocuBoard.WPF.Setup.IAuthenticationHandler authenticationHandler)
        {
            _windowManager = windowManager;
            _messageManager = messageManager;
            _reportManager = reportManager;
            _localInformationService = localInformationService;
            _userRightsService = userRightsService;
            _appUserService = appUserService;
            // SetRequiredRights is called once, here, and its return value is the handler this
            // class keeps and queries later.
            _authenticationHandler = authenticationHandler.SetRequiredRights();
            // SubscribeOnPublishedThread makes both HandleAsync overloads run on whatever thread
            // publishes the ribbon event, so the ribbon collections change on the publisher's
            // thread.
            eventAggregator.SubscribeOnPublishedThread(this);
            try
            {
                // The task is discarded. The call returns at the method's first await, the
                // Task.Delay, so this catch only sees exceptions raised before that point; later
                // failures stay inside the discarded task or are caught within the method itself.
                _ = CheckConfigurationDb();
            }
            catch
            {
            }

            // RefreshModuleRightsAsync returns a Task but does all of its work through
            // AsyncContext.Run before it returns, so construction blocks here until the right
            // check completes.
            _ = RefreshModuleRightsAsync();
        }

        /// <summary>
        /// Set from outside. CreateRibbon reads it after its awaits and preselects the settings
        /// page when it equals OpenElements, so to take effect it must be set before ribbon
        /// construction reaches that point.
        /// </summary>
        public DashboardState DashboardState { get; set; }

        /// <summary>
        /// Selected ribbon page for the view. The hide-category handler resets it to null after
        /// removing pages.
        /// </summary>
        public RibbonPageViewModel? SelectedPage
        {
            get => _selectedpage;
            set => Set(ref _selectedpage, value);
        }

        /// <summary>
        /// Setting this moves the selection subscription from the old tree to the new one, so only
        /// the current tree can swap the conducted content. The old tree keeps working but no
        /// longer drives this shell.
        /// </summary>
        public CustomerNavigationTreeViewModel? CustomerNavigationTreeViewModel
        {
            get => _customerNavigationTreeViewModel;
            set
            {
                // Either the old tree or its inner model may be null, and unsubscribing is skipped
                // in both cases.
                if (_customerNavigationTreeViewModel?.BasicNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged -=
                        BasicNavigationTreeViewModelPropertyChanged;
                }

                _customerNavigationTreeViewModel = value;
                if (_customerNavigationTreeViewModel != null)
                {
                    // From here on, every property change in this tree's basic model reaches
                    // BasicNavigationTreeViewModelPropertyChanged.
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged +=
                        BasicNavigationTreeViewModelPropertyChanged;
                }

                // This setter does more than Set would, so it raises the change notification
                // itself after rewiring the subscription.
                NotifyOfPropertyChange(() => CustomerNavigationTreeViewModel);
            }
        }

        public IObservableCollection<RibbonCategoryViewModel>? Categories
        {
            get => _categories;
            set => Set(ref _categories, value);
        }

        /// <summary>
        /// Returns the localized string ScriptChecksView_Checks as the title of this shell
        /// navigation item.
        /// </summary>
        public string Title => Resources.LocalizedStrings.ScriptChecksView_Checks;

        /// <summary>
        /// Fixed tab identity for the hosting shell: this view model always reports the Inventory
        /// tab.
        /// </summary>
        public ShellSelectedTab TabType => ShellSelectedTab.Inventory;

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
        /// AsyncContext.Run blocks the caller and runs the lambda on its own single-threaded
        /// context. The result is therefore known before IsEnabled is set, and the Task returned
        /// here is already complete. A HasRight error counts as success only when its message
        /// equals one of the two localized authentication messages. For example, an error carrying
        /// the invalid-customer-number-or-token text leaves IsEnabled true, while any other error
        /// sets it false.
        /// </summary>
        public Task RefreshModuleRightsAsync()
        {
            var result = AsyncContext.Run(async () =>
            {
                // Checks one right by its numeric id; the id is handed to the authentication
                // handler unchanged.
                var r = await _authenticationHandler.HasRight(20800066);
                if (r.IsError)
                {
                    // Exact string equality against the localized texts. A message with any other
                    // wording is returned as the error and turns IsEnabled off.
                    if (r.Message == LocalizedStrings.ShellViewModel_CreateRibbon_InvalidOrNullAuthenticationHashSet ||
                        r.Message == LocalizedStrings.ShellViewModel_CreateRibbon_InvalidCustomerNumberOrSecurityToken)
                    {
                        return Result.AsSuccess();
                    }
                }

                return r;
            });

            // Only the success flag of the final result is kept; the message of a rejected right
            // is not shown anywhere in this class.
            IsEnabled = result.IsSuccess;
            return Task.CompletedTask;
        }

        public bool Initialized { get; set; }

        /// <summary>
        /// Call once after construction, because the order matters. The callback is stored first so
        /// the Dashboard command can use it. Ribbon building is started without being awaited and
        /// continues in the background after its first await. The tree is then resolved and
        /// assigned through the property, which attaches the selection handler before
        /// Initialize(true) runs on the tree.
        /// </summary>
        public void Initialize(Action showHomeScreen)
        {
            _showHomeScreen = showHomeScreen;
            StartCreateRibbon();

            CustomerNavigationTreeViewModel = IoC.Get<CustomerNavigationTreeViewModel>();
            // The setter has already subscribed, so any selection the tree makes while it
            // initializes immediately activates that item's content view model.
            CustomerNavigationTreeViewModel!.Initialize(true);
        }

        /// <summary>
        /// Reacts only to changes of SelectedTreeItemViewModel. It starts deactivating the current
        /// ActiveItem without closing it, then starts activating the newly selected item's
        /// ContentViewModel. Both tasks are discarded rather than awaited. The item passed for
        /// activation is null when nothing is selected or the selected item has no content view
        /// model.
        /// </summary>
        private void BasicNavigationTreeViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel
                .SelectedTreeItemViewModel))
            {
                _ = DeactivateItemAsync(ActiveItem, false, CancellationToken.None);
                _ = ActivateItemAsync(
                    CustomerNavigationTreeViewModel!.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel
                        ?.ContentViewModel, CancellationToken.None);
            }
        }

        /// <summary>
        /// Ribbon handler for a machine report. It finds the target by walking the whole tree for
        /// an IsSelected WindowsSystemTreeItemViewModel, not by reading the basic tree's selection.
        /// If there is no such node, the user gets a message and nothing else happens. Otherwise
        /// the report is created for the machine's parent customer, the filter callback sets
        /// DeviceI3D to that device, and ReportGroupFilter.All is passed.
        /// </summary>
        public async void CreateMachineReport(object obj)
        {
            var machineTreeItem = GetSelectedTreeItem<WindowsSystemTreeItemViewModel>();
            if (machineTreeItem == null)
            {
                _messageManager.Show(LocalizedStrings.ShellViewModel_CreateMachineReport_BitteWählenSieInDerBaumstrukturEineWindowsMaschineAus,
                    LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The report is built for the customer above the machine node. The restriction to the
            // device comes only from the filter callback below.
            var customerTreeItemViewModel = machineTreeItem.GetParent<CustomerTreeItemViewModel>();

            await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer,
                f => { f.DeviceI3D = machineTreeItem.Device.I3D; }, ReportGroupFilter.All);
        }

        /// <summary>
        /// Uses the basic tree's selected item and walks up to its customer, so selecting any node
        /// under a customer reports on that whole customer. No filter callback is passed, and
        /// ReportGroupFilter.Customer is used instead of All.
        /// </summary>
        public async void CreateCustomerReport(object obj)
        {
            var customerTreeItemViewModel = GetSelectedCustomer();
            if (customerTreeItemViewModel == null)
            {
                _messageManager.Show(LocalizedStrings.ShellViewModel_CreateCustomerReport_BitteWählenSieInDerBaumstrukturEinenKundenAus,
                    LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer, null, ReportGroupFilter.Customer);
        }


        /// <summary>
        /// Initialize is started but not awaited, so the templates window opens at once while
        /// initialization finishes. ShowWindowAsync is non-modal and its task is not awaited
        /// either.
        /// </summary>
        public void OpenDocumentationTemplates(object obj)
        {
            var viewModel = IoC.Get<DocumentationPageTemplateManagementViewModel>();
            _ = viewModel.Initialize();
            var windowSettings = WindowSettings.WithSize(1525, 885, 700, 600);
            _windowManager.ShowWindowAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// The item goes through ScreenExtensions.TryActivateAsync first, and then the base
        /// conductor makes it the ActiveItem.
        /// </summary>
        public override async Task ActivateItemAsync(object? item, CancellationToken token)
        {
            await ScreenExtensions.TryActivateAsync(item, token);
            await base.ActivateItemAsync(item, token);
        }

        /// <summary>
        /// Mirrors ActivateItemAsync: TryDeactivateAsync runs with the same close flag before the
        /// base conductor's deactivation. The tree-selection handler calls this with close set to
        /// false.
        /// </summary>
        public override async Task DeactivateItemAsync(object? item, bool close, CancellationToken token)
        {
            await ScreenExtensions.TryDeactivateAsync(item, close, token);
            await base.DeactivateItemAsync(item, close, token);
        }

        /// <summary>
        /// Offers the configuration-database creation dialog. After a fixed 2000 ms delay it loads
        /// the current user's own groups. A failed load is logged and ends the check, and any
        /// exception ends it silently. If no group's name equals LocalizedStrings.Systemverwalter,
        /// the method stops; for example, a user whose groups are named only A and B returns early.
        /// Otherwise the creation view model is initialized, and the modal dialog is shown only
        /// when Initialize returns true.
        /// </summary>
        private async Task CheckConfigurationDb()
        {

            // The delay comes before any service call, so the constructor has long returned and
            // the dialog cannot appear sooner than two seconds after construction.
            await Task.Delay(2000);

            Result<IList<AppGroupDTO>> groupResult;
            try
            {
                // OwnGroups restricts the query to the current user's groups, and the name match
                // below depends on that restriction.
                groupResult = await _appUserService.GetGroups(new GroupFilter()
                {
                    OwnGroups = true
                });
                if (groupResult.IsError)
                {
                    // The localized format string receives the newline, the message and the
                    // exception as arguments 0, 1 and 2.
                    DocuBoardLogging.DocuBoardDalLogger.Error(string.Format(LocalizedStrings.ShellViewModel_CheckConfigurationDb_FehlerBeimLadenDerAppUserGruppen012, Environment.NewLine, groupResult.Message, groupResult.Exception));
                    return;
                }

                // Compares each group name exactly. All over an empty list is true, so a user with
                // no groups also returns here.
                if (groupResult.Data.All(x => x.Name != LocalizedStrings.Systemverwalter))
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            var viewModel = IoC.Get<CreateBradefenConfigDbViewModel>();
            var initializeResult = await viewModel.Initialize();

            // A false result from Initialize stops the method without showing the dialog.
            if (!initializeResult)
            {
                return;
            }

            // NoResize fixes the dialog at the given size. ShowDialogAsync is awaited, so this
            // background task lasts until the dialog closes.
            var windowSettings = WindowSettings.WithSize(830, 300, 830, 300).NoResize();
            await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// Target of the Dashboard ribbon command. It invokes the callback stored by Initialize,
        /// which is null until Initialize has run.
        /// </summary>
        private void ShowHomeScreen(object obj)
        {
            _showHomeScreen.Invoke();
        }

        /// <summary>
        /// Depth-first search that starts from the tree's top-level items;
        /// GetSelectedTreeItemRecursive decides how selection and type combine.
        /// </summary>
        private T? GetSelectedTreeItem<T>() where T : TreeItemViewModel
        {
            return GetSelectedTreeItemRecursive<T>(CustomerNavigationTreeViewModel.TreeItems.ToArray());
        }

        /// <summary>
        /// If the tree holds a single top-level customer, that customer is returned even when
        /// nothing is selected. With two or more customers, or none, it falls back to the first
        /// selected node of any type and walks up to that node's customer. For example, with two
        /// customers and a device under the second one selected, the second customer is returned;
        /// with no selection, the result is null.
        /// </summary>
        private CustomerTreeItemViewModel? GetCustomerTreeItem()
        {
            // Counts only top-level items; customers nested deeper are not considered by this
            // shortcut.
            if (CustomerNavigationTreeViewModel.TreeItems.Count(x => x is CustomerTreeItemViewModel) == 1)
            {
                return (CustomerTreeItemViewModel)CustomerNavigationTreeViewModel.TreeItems.First(x =>
                    x is CustomerTreeItemViewModel);
            }

            var item = GetSelectedTreeItem(CustomerNavigationTreeViewModel.TreeItems.ToArray());
            return item?.GetParent<CustomerTreeItemViewModel>();
        }

        /// <summary>
        /// Unlike GetSelectedTreeItem, this reads the basic tree's SelectedTreeItemViewModel
        /// instead of scanning IsSelected flags. The chain yields null when the basic model or its
        /// selection is null.
        /// </summary>
        private CustomerTreeItemViewModel? GetSelectedCustomer()
        {
            return CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel
                ?.GetParent<CustomerTreeItemViewModel>();
        }

        /// <summary>
        /// Pre-order, depth-first search: each item is tested before its children, and the first
        /// item that is both IsSelected and of type T wins. A selected item of another type does
        /// not stop the search, and its children are still visited. For example, a selected
        /// customer node with no selected Windows node anywhere returns null for T =
        /// WindowsSystemTreeItemViewModel. An empty array returns null.
        /// </summary>
        private T? GetSelectedTreeItemRecursive<T>(params TreeItemViewModel[] treeItems) where T : TreeItemViewModel
        {
            foreach (var treeItem in treeItems)
            {
                // The as-cast is the type test, so the explicit cast below cannot fail once this
                // passes.
                if (treeItem.IsSelected && treeItem as T != null)
                {
                    return (T)treeItem;
                }

                // Children are copied to an array, so each recursion level works on a snapshot.
                var x = GetSelectedTreeItemRecursive<T>(treeItem.Children.ToArray());
                if (x != null)
                {
                    return x;
                }
            }

            return null;
        }

        /// <summary>
        /// Same pre-order walk without the type filter. It returns the first IsSelected item at any
        /// depth, or null when nothing is selected.
        /// </summary>
        private TreeItemViewModel? GetSelectedTreeItem(params TreeItemViewModel[] treeItems)
        {
            foreach (var treeItem in treeItems)
            {
                if (treeItem.IsSelected)
                {
                    return treeItem;
                }

                var x = GetSelectedTreeItem(treeItem.Children.ToArray());
                if (x != null)
                {
                    return x;
                }
            }

            return null;
        }


        /// <summary>
        /// Removes the event category's pages from the first ribbon category by reference and
        /// clears SelectedPage. CreateRibbon must already have built Categories with at least one
        /// category; otherwise the null-forgiving access or First() fails.
        /// </summary>
        public Task HandleAsync(HideRibbonCategoryEvent message, CancellationToken token)
        {
            Categories!.First().Pages.RemoveRange(message.Category.Pages);
            SelectedPage = null;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Appends the event category's pages to the first ribbon category and selects the first
        /// appended page, so the event category must carry at least one page. The same
        /// preconditions on Categories apply as for the hide handler.
        /// </summary>
        public Task HandleAsync(ShowRibbonCategoryEvent message, CancellationToken token)
        {
            Categories!.First().Pages.AddRange(message.Category.Pages);
            message.Category.Pages.First().IsSelected = true;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Each wizard handler below follows this pattern. A new VariableWizardViewModel gets its
        /// page set from a VariableWizardConfiguration method and is shown in a non-modal window
        /// whose task is not awaited, so several wizards can be open at once. This one is bound to
        /// the basic-scan command, which is disabled when Features.DalrotiaSmallLicense is set.
        /// </summary>
        public void InventoryBasicScan(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetInventoryBasicScanPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Opens the wizard with the printer counter page set. The ribbon binds it to the
        /// counter-reading command in the last inventory group.
        /// </summary>
        private void InventoryClickAmount(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetPrinterCountPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// HyperV wizard pages, bound to the last command of the application-server group.
        /// </summary>
        private void InventoryHyperV(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetHyperVInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Whole-network wizard. Like the basic scan, its ribbon command is disabled under the
        /// small license flag.
        /// </summary>
        public void InventoryWholeNetwork(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetWholeNetworkInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Local-machine wizard. Its ribbon command is one of the few inventory commands without
        /// the license restriction.
        /// </summary>
        public void InventoryLocalDevice(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetLocalWindowsInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Network-discovery wizard. Its ribbon command exists only when Features.NetworkDiscovery
        /// is set; otherwise a null entry is added and later stripped.
        /// </summary>
        public void InventoryNetworkDiscoveryObject(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetNetworkDiscoveryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Uses SetWindowsInventoryWithoutAdPages, the counterpart of the page set used by
        /// InventoryWindowsSystems, and is bound to the Standalone command.
        /// </summary>
        public void InventoryRemoteDeviceStandalone(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetWindowsInventoryWithoutAdPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Mac page set, bound to a license-gated command in the systems group.
        /// </summary>
        public void InventoryRemoteMacSystem(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetMacInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Linux page set, bound to a license-gated command in the systems group.
        /// </summary>
        public void InventoryRemoteLinuxSystem(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetLinuxInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Unlike the wizards, the driver depot view model comes from the container and is shown
        /// modally through ShowDialogAsync. The task is not awaited, so this handler returns before
        /// the dialog closes.
        /// </summary>
        public void DriverDepotManagement(object obj)
        {
            var driverDepotViewModel = IoC.Get<DriverDepotManagementViewModel>();
            var windowSettings = WindowSettings.WithSize(950, 600, 700, 600);
            _windowManager.ShowDialogAsync(driverDepotViewModel, null, windowSettings);
        }

        /// <summary>
        /// Directory wizard. Its ribbon command is not tied to the license flag.
        /// </summary>
        public void InventoryActiveDirectory(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetActiveDirectoryInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Builds a directory helper from a localized client id, a client secret from AppSettings
        /// and a localized host name, then awaits the directory data fetch. The ribbon offers this
        /// command only when Features.AzureActiveDirectoryManagement is set.
        /// </summary>
        public async void InventoryAzureActiveDirectory(object obj)
        {
            var clientId = LocalizedStrings.VisualStudioStr;
            var clientSecret = AppSettings.AzureAdClientSecret;
            var host = LocalizedStrings.TenantDnsStr;
            var adHelper = new DocuBoard.BL.AzureActiveDirectory.AzureActiveDirectoryHelper(clientSecret, host, clientId);
            var usersList = await adHelper.FetchAzureActiveDirectoryData();
        }

        /// <summary>
        /// DHCP page set, bound to a license-gated command in the network-services group.
        /// </summary>
        public void InventoryDHCPServer(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetDHCPInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// DNS page set, bound to a license-gated command in the network-services group.
        /// </summary>
        public void InventoryDNSServer(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetDNSInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        public void InventoryIIS(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetIISInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// MsSql page set, bound to the SQL command of the application-server group.
        /// </summary>
        public void InventorySqlServer(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetMsSqlInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        public void InventoryExchange(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetExchangeInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        public void InventorySNMPSystems(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetSnmpInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Uses SetWindowsInventoryWithAdPages. Its command is the only systems-group command that
        /// stays enabled under the small license.
        /// </summary>
        public void InventoryWindowsSystems(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetWindowsInventoryWithAdPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Igel page set. Its command's caption comes from the localized key
        /// ShellViewModel_CreateRibbon_NetzwerkStandalone.
        /// </summary>
        public void InventoryIgelSystems(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetIgelInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// The four backup handlers share SetBackupInventoryPages and differ only in the
        /// SupportedBackupProducts value passed to it.
        /// </summary>
        private void InventoryVeeam(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(
                    VariableWizardConfiguration.SetBackupInventoryPages(SupportedBackupProducts.Veeam));
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        private void InventorySymantec(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(
                    VariableWizardConfiguration.SetBackupInventoryPages(SupportedBackupProducts.Symantec));
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Same as the other backup handlers, except that its window settings use 600 where the
        /// others use 603.
        /// </summary>
        private void InventoryArcserve(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(
                    VariableWizardConfiguration.SetBackupInventoryPages(SupportedBackupProducts.Arcserve));
            var windowSettings = WindowSettings.WithSize(950, 600, 700, 600);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        private void InventoryAcronis(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(
                    VariableWizardConfiguration.SetBackupInventoryPages(SupportedBackupProducts.Acronis));
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// EvteTo page set, bound to a license-gated command in the application-server group.
        /// </summary>
        private void InventoryEvteTo(object obj)
        {
            var variableWizardViewModel =
                new VariableWizardViewModel(VariableWizardConfiguration.SetEvteToInventoryPages());
            var windowSettings = WindowSettings.WithSize(950, 603, 700, 603);
            _windowManager.ShowWindowAsync(variableWizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Starts a package synchronization and waits until it ends. A failed status query is shown
        /// as an error. When the status Data is false, SyncDeployablePackages is started without
        /// being awaited. The method then polls every 10 000 ms and stops at the first error or
        /// false value. For example, the status is false at the start, the sync begins, the first
        /// poll reads true, and polling continues until a poll reads false. If the status is still
        /// false at the first poll, the loop ends after a single ten-second wait.
        /// </summary>
        private async Task SynchronizePackageManager(object arg)
        {
            var packageManger = IoC.Get<PackageManagementViewModel>();
            var syncStatus = await packageManger.GetSyncStatus();
            if (syncStatus.IsError)
            {
                _messageManager.ShowError(syncStatus.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (!syncStatus.Data)
            {
                // The null-forgiving operator means AssetManagementServerService must already be
                // set on the resolved view model at this point.
                _ = packageManger.AssetManagementServerService!.SyncDeployablePackages();
            }

            // The do-while guarantees at least one delay and one fresh status query, even when a
            // sync was already running at the start.
            do
            {
                await Task.Delay(10_000);

                syncStatus = await packageManger.GetSyncStatus();
            } while (!syncStatus.IsError && syncStatus.Data);
        }

        /// <summary>
        /// Resolves the report engine container and opens it non-modally. The ribbon adds this
        /// command only when both report rights checks succeed.
        /// </summary>
        private void OpenReportManagement(object a)
        {
            var reportViewModel = IoC.Get<ReportEngineContainerViewModel>();
            var windowsSetting = WindowSettings.WithSize(1280, 720, 1280, 720);
            _windowManager.ShowWindowAsync(reportViewModel, null, windowsSetting);
        }


        /// <summary>
        /// Initialize runs on a thread-pool thread through Task.Run while the modal dialog opens at
        /// once, so the view can be shown before initialization has finished. Neither task is
        /// awaited.
        /// </summary>
        private void OpenSoftwareClassification(object obj)
        {
            var viewModel = IoC.Get<SoftwareClassificationViewModel>();

            Task.Run(() => viewModel.Initialize());

            _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 1228, 669);
        }

        /// <summary>
        /// Opens the directory user management dialog modally. The ribbon shows this command only
        /// when Features.ActiveDirectoryManagement is set.
        /// </summary>
        private void OpenActiveDirectoryManagement(object obj)
        {
            var viewModel = IoC.Get<ActiveDirectoryAddUserViewModel>();
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// Same pattern as software classification: the license view model from the container is
        /// initialized on the thread pool while its dialog is shown.
        /// </summary>
        private void OpenLicenseManager(object obj)
        {
            var wizardViewModel = IoC.Get<LicenseContainerAndProductManagementViewModel>();
            Task.Run(async () => await wizardViewModel.Initialize());
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(wizardViewModel, null, windowSettings);
        }

        /// <summary>
        /// Delegates to MonitoringShellViewModel's static OpenSettings with a null argument and
        /// discards the returned task.
        /// </summary>
        private void OpenSettings(object obj)
        {
            _ = MonitoringShellViewModel.OpenSettings(null);
        }

        /// <summary>
        /// Initialize runs on the calling thread up to its first await, not on the thread pool as
        /// in the classification handler. The dialog opens without waiting for it.
        /// </summary>
        private void OpenGroupAndRightManagement(object obj)
        {
            var viewModel = IoC.Get<AppGroupManagementViewModel>();
            _ = viewModel.Initialize();
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// Process.Start with a single string opens the address held in the localized resource. The
        /// help command exists only when Features.ShowBradefenHelp is set.
        /// </summary>
        private void OpenHelp(object obj)
        {
            Process.Start(LocalizedStrings.HttpBradefencoukb);
        }

        /// <summary>
        /// Opens the address from another localized resource in the same way. This command is
        /// always present on the settings page.
        /// </summary>
        private void OpenCommunity(object obj)
        {
            Process.Start(LocalizedStrings.HttpsWwwfacebookcomBradefen);
        }

        /// <summary>
        /// Uses the ShowDialogAsync overload that takes ResizeMode.CanResizeWithGrip and explicit
        /// sizes instead of WindowSettings.
        /// </summary>
        private void OpenClientAdministration(object obj)
        {
            var viewModel = IoC.Get<ClientAdministrationViewModel>();
            _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResizeWithGrip, 1228, 669);
        }

        /// <summary>
        /// Customer administration is initialized on the thread pool while its dialog opens. The
        /// ribbon adds this command only when the rights list contains I3D 10310.
        /// </summary>
        private void OpenCustomerAdministration(object obj)
        {
            var customerViewModel = IoC.Get<CustomerAdministrationViewModel>();
            Task.Run(() => customerViewModel.Initialize());
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(customerViewModel, null, windowSettings);
        }

        /// <summary>
        /// Opened from the second administration group, which is filled only when
        /// Features.ScheduledIntentory is set.
        /// </summary>
        private void OpenScheduledTaskList(object obj)
        {
            var viewModel = IoC.Get<ScheduledTaskListViewModel>();
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// Added to the ribbon only when the rights list contains I3D 10520.
        /// </summary>
        private void OpenPersonalAdministration(object obj)
        {
            var viewModel = IoC.Get<PersonalAdministrationViewModel>();
            var windowSettings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// async void bridge that lets Initialize start the ribbon without awaiting it. Any
        /// exception from CreateRibbon ends here with no message. If the failure happens after
        /// Categories has been assigned, the ribbon keeps the pages added so far, and
        /// RemoveEmptyObjects does not run.
        /// </summary>
        private async void StartCreateRibbon()
        {
            try
            {
                await CreateRibbon();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the whole ribbon inside one category. It awaits feature loading first and the
        /// current user's rights second; a failed rights query leaves result null, which hides
        /// every rights-gated administration command. Pages are then added in order: inventory,
        /// documentation, settings and, when allowed, administration. Empty groups and pages are
        /// pruned at the end.
        /// </summary>
        private async Task CreateRibbon()
        {
            // IsLoadingTask may be null. Otherwise it is awaited first, so the Features flags
            // below are read only after that task has ended.
            var configurationsDb = Features.IsLoadingTask;
            if (configurationsDb is not null)
            {
                await configurationsDb;
            }

            // null! only silences the nullable warning; result really stays null if the rights
            // query throws.
            Result<IList<AppRightPreviewDTO>> result = null!;
            try
            {
                var performTask = _userRightsService.GetRightsFromCurrentUser();

                // WhenAll runs over a one-element array filtered for null. If
                // GetRightsFromCurrentUser returned null, the filtered set is empty and WhenAll
                // completes at once. Reading performTask.Result then throws a
                // NullReferenceException, which the catch swallows, so result stays null.
                var allTasks = Task.WhenAll(new[]
                    {
                        performTask
                    }
                    .Where(x => x is not null));

                await allTasks;
                // Reading Result does not block here, because the task has already completed once
                // WhenAll has.
                result = performTask.Result;
            }
            catch
            {
                //ignored
            }

            var bradefenDbLogin = _localInformationService.LoadLocalInformation<BradefenAuthenticationDTO>();
            // Evaluated after the awaits above, so DashboardState is read as it stands when
            // construction reaches this line.
            var isStationManager = DashboardState == DashboardState.OpenElements;

            // All pages go into this single category, and the later Add calls reach it through
            // FirstOrDefault.
            Categories = new BindableCollection<RibbonCategoryViewModel>
            {
                new()
                {
                    // The inventory page is the only page built inside this initializer; the
                    // documentation, settings and administration pages are appended after it.
                    Pages =
                    {
                        new RibbonPageViewModel
                        {
                            // Selected by default. The settings page may also be marked selected
                            // below when isStationManager is true.
                            IsSelected = true,
                            Name = LocalizedStrings.Inventarisierung,
                            Groups =
                            {
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.MonitoringShellView_Home,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(ShowHomeScreen)
                                        {
                                            // The dashboard icon comes from the product branding
                                            // configuration rather than from ResourceLinks.
                                            Name = LocalizedStrings.MonitoringShellView_Dashboard,
                                            LargeImage = new BitmapImage(ProductBrandingConfig
                                                .ProductBranding
                                                .ProductIcon)
                                        }
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Assistent,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryBasicScan)
                                        {
                                            // Most inventory commands follow this pattern:
                                            // visible, but disabled when
                                            // Features.DalrotiaSmallLicense is true.
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_GrundlagenScan,
                                            LargeImage =
                                                new BitmapImage(ResourceLinks.Netzwerk_Gesamt),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryWholeNetwork)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_NetzwerkGesamt,
                                            LargeImage =
                                                new BitmapImage(ResourceLinks.Netzwerk_Gesamt),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryLocalDevice)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_LokaleMaschine,
                                            LargeImage =
                                                new BitmapImage(DocuBoard.WPF.Resources.ResourceLinks.LocalMaschiene)
                                        }
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.MonitoringCheckTemplateManagementView_Systeme,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryWindowsSystems)
                                        {
                                            // The Windows command stays enabled under the small
                                            // license; only its caption switches to the
                                            // license-specific text.
                                            Name =
                                                Features.DalrotiaSmallLicense
                                                    ? LocalizedStrings.ShellViewModel_CreateRibbon_DalrotiaInventarisierung
                                                    : LocalizedStrings.ShellViewModel_CreateRibbon_Windows,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Windows)
                                        },
                                        new RibbonCommandViewModel(InventorySNMPSystems)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_SNMP,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.SNMP),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryRemoteMacSystem)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Mac,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Mac),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryRemoteLinuxSystem)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Linux,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Linux),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryRemoteDeviceStandalone)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Standalone,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Netzwerk_Standalone),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryIgelSystems)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_NetzwerkStandalone,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Igel),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        }
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Anwendungsserver,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryExchange)
                                        {
                                            // Every command in the application-server group is
                                            // disabled under the small license.
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Exchange,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Exchange_Server),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventorySqlServer)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_SQL,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.SQL_Server),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryIIS)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_IIS,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.IIS),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryEvteTo)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_EvteTo,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.EvteTo),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryHyperV)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_HyperV,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.HyperV),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        }
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Netzwerkdienste,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryDNSServer)
                                        {
                                            // In this group DNS and DHCP are license-gated and the
                                            // directory command is not. The two optional commands
                                            // are added as null when their features are off, and
                                            // RemoveEmptyObjects strips those nulls.
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_DNS,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.DNS),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryDHCPServer)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_DHCP,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.DHCP_Server),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryActiveDirectory)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_AktiveVerzeichnisse,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Active_Directory)
                                        },
                                        Features.AzureActiveDirectoryManagement
                                            ? new RibbonCommandViewModel(InventoryAzureActiveDirectory)
                                            {
                                                Name = LocalizedStrings.ShellViewModel_CreateRibbon_AzureActiveDirectoryVerzeichnisse,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.Active_Directory)
                                            }
                                            : null,
                                        Features.NetworkDiscovery
                                            ? new RibbonCommandViewModel(InventoryNetworkDiscoveryObject)
                                            {
                                                Name = LocalizedStrings.ShellViewModel_CreateRibbon_Netzwerk_Scan,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.Networkservices)
                                            }
                                            : null
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Backup,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryVeeam)
                                        {
                                            // All four backup commands use small images and the
                                            // same license gate.
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Veeam,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Veeam),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventorySymantec)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Symantec,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Symantec),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryArcserve)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Arcserve,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Arcserve),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        new RibbonCommandViewModel(InventoryAcronis)
                                        {
                                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Acronis,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.Acronis),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        }
                                    }
                                },
                                new RibbonGroupViewModel
                                {
                                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Sonstiges,
                                    Commands =
                                    {
                                        new RibbonCommandViewModel(InventoryClickAmount)
                                        {
                                            // Last inventory group. The counter command is always
                                            // present, while the classification, license, driver
                                            // depot and directory management commands appear only
                                            // when their feature flags are set; otherwise a null
                                            // entry is added in their place.
                                            Name = LocalizedStrings
                                                .PrinterCounterReadingViewModel_PrinterCounterReadingViewModel_Zählerstände,
                                            SmallImage =
                                                new BitmapImage(ResourceLinks.PrinterCountColor),
                                            IsEnabled = !Features.DalrotiaSmallLicense
                                        },
                                        Features.Classification
                                            ? new RibbonCommandViewModel(OpenSoftwareClassification)
                                            {
                                                Name = LocalizedStrings.ShellViewModel_CreateRibbon_SoftwareKlassifizierung,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.Classification),
                                                IsEnabled = !Features.DalrotiaSmallLicense
                                            }
                                            : null,
                                        Features.LicenseManagement
                                            ? new RibbonCommandViewModel(OpenLicenseManager)
                                            {
                                                Name = LocalizedStrings
                                                    .ShellViewModel_CreateRibbon_Lizenzen,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.LicenseManager),
                                                IsEnabled = !Features.DalrotiaSmallLicense
                                            }
                                            : null,
                                        Features.DriverDepot
                                            ? new RibbonCommandViewModel(DriverDepotManagement)
                                            {
                                                Name = LocalizedStrings
                                                    .ShellViewModel_CreateRibbon_Treiberdepot,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.DriverDepot),
                                                IsEnabled = !Features.DalrotiaSmallLicense
                                            }
                                            : null,
                                        Features.ActiveDirectoryManagement
                                            ? new RibbonCommandViewModel(OpenActiveDirectoryManagement)
                                            {
                                                Name = LocalizedStrings
                                                    .ShellViewModel_CreateRibbon_AktiveVerzeichnisse,
                                                SmallImage =
                                                    new BitmapImage(ResourceLinks.Active_Directory),
                                                IsEnabled = !Features.DalrotiaSmallLicense
                                            }
                                            : null
                                    }
                                }
                            }
                        }
                    }
                }
            };

            // Starts as an empty group and is replaced only when the login kind is not AdLogin.
            // With AdLogin the empty group is still attached when Features.DocumentationPages is
            // set, but it has no commands, so RemoveEmptyObjects removes it.
            var page = new RibbonGroupViewModel();

            if (TicketManager.LoginKind != WebLoginType.AdLogin)
            {
                page = new RibbonGroupViewModel
                {
                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Dokumentationen,
                    Commands =
                    {
                        new RibbonCommandViewModel(OpenDocumentationTemplates)
                        {
                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_VorlagenVerwaltung,
                            LargeImage = new BitmapImage(DocuBoard.WPF.Resources.ResourceLinks.DocumentationRoot32)
                        }
                    }
                };
            }

            // The documentation page always carries the reports group with the complete-customer
            // report command.
            var documentationPage = new RibbonPageViewModel
            {
                Name = LocalizedStrings.BradefenHelpContainerView_Dokumentation,
                Groups =
                {
                    new RibbonGroupViewModel
                    {
                        Name = LocalizedStrings.TaldaLia_Berichte,
                        Commands =
                        {
                            new RibbonCommandViewModel(CreateCustomerReport)
                            {
                                // The complete-customer report runs CreateCustomerReport, which
                                // works from the basic tree's current selection.
                                Name = LocalizedStrings.ShellViewModel_CreateRibbon_KompletterKunde,
                                LargeImage = ResourceLinks.Images
                                    .ApplicationServer,
                                IsEnabled = !Features.DalrotiaSmallLicense
                            }
                        }
                    }
                }
            };
            // The templates group, or the empty group, is attached only when this feature flag is
            // set.
            if (Features.DocumentationPages)
            {
                documentationPage.Groups.Add(page);
            }

            // FirstOrDefault with ?. turns this into a no-op if the collection were empty; at this
            // point it holds the category created above.
            Categories!.FirstOrDefault()?.Pages.Add(documentationPage);

            // Settings page with the settings command, the optional help command and the community
            // command. It starts selected when the dashboard state is OpenElements.
            var settingPage = new RibbonPageViewModel
            {
                Name = LocalizedStrings.MonitoringShellView_Einstellungen,
                Groups =
                {
                    new RibbonGroupViewModel
                    {
                        // This group has no name, only commands.
                        Commands =
                        {
                            new RibbonCommandViewModel(OpenSettings)
                            {
                                Name = LocalizedStrings.MonitoringShellView_Einstellungen,
                                LargeImage = new BitmapImage(ResourceLinks.Settings)
                            },
                            Features.ShowBradefenHelp
                                ? new RibbonCommandViewModel(OpenHelp)
                                {
                                    Name = LocalizedStrings.Hilfe,
                                    LargeImage = new BitmapImage(
                                        ResourceLinks.HelpIconFlat)
                                }
                                : null,
                            new RibbonCommandViewModel(OpenCommunity)
                            {
                                Name = LocalizedStrings.ShellViewModel_CreateRibbon_DocuBoardCommunity,
                                LargeImage = new BitmapImage(ResourceLinks.Facebook)
                            }
                        }
                    }
                },
                IsSelected = isStationManager
            };

            Categories!.FirstOrDefault()?.Pages.Add(settingPage);

            // Built when running standalone or when the login kind is not AdLogin. Its two groups
            // have a fixed order: index 0 for administration commands and index 1 for scheduled
            // ones, and the Groups[1] access below depends on that order.
            var administrationPage = (Features.DocuboardStandAlone ||
                                      TicketManager.LoginKind != WebLoginType.AdLogin)
                ? new RibbonPageViewModel
                {
                    Name = LocalizedStrings.ShellViewModel_CreateRibbon_Verwaltung,
                    Groups =
                    {
                        new RibbonGroupViewModel
                        {
                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Verwaltung
                        },
                        new RibbonGroupViewModel
                        {
                            Name = LocalizedStrings.ShellViewModel_CreateRibbon_Zeitgesteuert
                        }
                    }
                }
                : null;

            //administration
            if (administrationPage != null)
            {
                // Each administration command needs a matching I3D in the user's rights list. For
                // example, a list containing only 10310 and 10530 yields just the customer and
                // group-rights commands. A null result or null Data adds none of them.
                if (result is not null && result.Data != null &&
                    result.Data.Any(f => f.I3D == 10310))
                {
                    // Commands go into the first group; FirstOrDefault keeps this from throwing if
                    // the group list were empty.
                    administrationPage.Groups.FirstOrDefault()?.Commands.Add(new RibbonCommandViewModel(
                        OpenCustomerAdministration)
                    {
                        Name = LocalizedStrings.ImportChecksMainView_Kunden,
                        LargeImage = ResourceLinks.Images
                            .Customer
                    });
                }

                if (result is not null && result.Data != null &&
                    result.Data.Any(f => f.I3D == 10520))
                {
                    administrationPage.Groups.FirstOrDefault()?.Commands.Add(new RibbonCommandViewModel(
                        OpenPersonalAdministration)
                    {
                        Name = LocalizedStrings.PersonalAdministrationView_Personal,
                        LargeImage = ResourceLinks.Images
                            .Resources
                    });
                }

                if (result is not null && result.Data != null &&
                    result.Data.Any(f => f.I3D == 10510))
                {
                    administrationPage.Groups.FirstOrDefault()?.Commands.Add(new RibbonCommandViewModel(
                        OpenClientAdministration)
                    {
                        Name = LocalizedStrings.ClientAdministrationView_Mandant,
                        LargeImage = ResourceLinks.Images
                            .ClientAdministration,
                        IsEnabled = !Features.DalrotiaSmallLicense
                    });
                }

                if (result is not null && result.Data != null &&
                    result.Data.Any(f => f.I3D == 10530))
                {
                    administrationPage.Groups.FirstOrDefault()?.Commands.Add(new RibbonCommandViewModel(
                        OpenGroupAndRightManagement)
                    {
                        Name = LocalizedStrings.ShellViewModel_CreateRibbon_GruppenRechteverwaltung,
                        LargeImage = new BitmapImage(ResourceLinks.UserGroup),
                        IsEnabled = !Features.DalrotiaSmallLicense
                    });
                }

                // Report management needs two more rights from the authentication handler, checked
                // one after the other; 2080_0040 is 20800040 written with a digit separator.
                var checkCheckStatusRight = await _authenticationHandler.HasRight(20800083);
                var checkRight = await _authenticationHandler.HasRight(2080_0040);

                // Both checks must succeed; if either fails, the report command is left out.
                if (checkCheckStatusRight.IsSuccess && checkRight.IsSuccess)
                {
                    administrationPage.Groups.FirstOrDefault()?.Commands.Add(new RibbonCommandViewModel(
                            OpenReportManagement)
                        {
                            Name = LocalizedStrings.Report_Verwaltung,
                            LargeImage = new BitmapImage(ResourceLinks.Report),
                            ToolTip = LocalizedStrings.ShellViewModel_CreateRibbon_Hier_koennen_Sie_Reports_importieren_und_verwalten
                        }
                    );
                }

                if (Features.ScheduledIntentory)
                {
                    // The indexed access relies on the two-group layout built above, so reordering
                    // or removing a group there changes where this command lands or makes the
                    // access fail.
                    administrationPage.Groups[1].Commands.Add(new RibbonCommandViewModel(
                        OpenScheduledTaskList)
                    {
                        Name = LocalizedStrings.ShellViewModel_CreateRibbon_Aufgaben,
                        LargeImage = new BitmapImage(ResourceLinks.Time)
                    });
                }


                // The page is shown only when the login kind is not AdLogin, so a standalone
                // installation with AdLogin builds the page but never adds it.
                if (TicketManager.LoginKind != WebLoginType.AdLogin)
                {
                    Categories!.FirstOrDefault()?.Pages.Add(administrationPage);
                }
            }

            // Pruning runs last, after every conditional command and group has been placed.
            RemoveEmptyObjects(Categories!);
        }

        /// <summary>
        /// Prunes the first category's pages in place. Null commands are dropped, groups with a
        /// null or empty command list are removed, and pages with null Groups or with no groups
        /// left are removed. For example, the settings group holding settings, null and community
        /// keeps two commands. An administration page with no granted rights and no scheduled
        /// feature loses both of its groups and then is removed itself.
        /// </summary>
        private void RemoveEmptyObjects(IObservableCollection<RibbonCategoryViewModel> categories)
        {
            var pages = categories.FirstOrDefault()?.Pages;
            if (pages == null)
            {
                return;
            }

            // Iterates over copies of the pages and groups, so the removals do not disturb the
            // enumerations.
            foreach (var page in pages.ToArray())
            {
                if (page.Groups == null)
                {
                    categories.FirstOrDefault()?.Pages.Remove(page);
                    continue;
                }

                foreach (var g in page.Groups.Where(x => x != null).ToArray())
                {
                    if (g.Commands == null)
                    {
                        page.Groups.Remove(g);
                    }
                    else
                    {
                        // RemoveWhere deletes the null entries left by disabled feature commands
                        // before the emptiness test.
                        g.Commands.RemoveWhere(x => x == null);
                        if (g.Commands.Count == 0)
                        {
                            page.Groups.Remove(g);
                        }
                    }
                }

                // Checked after the group removals, so a page whose groups were all empty is
                // removed as well.
                if (page.Groups.Count == 0)
                {
                    categories.FirstOrDefault()?.Pages.Remove(page);
                }
            }
        }
    }
}
