/*
 * Drives a screen for managing monitoring check bundles: it loads bundles together with their
 * checks, devices and rule-based assignments, and keeps them in an unfiltered master list plus a
 * bound view that search can narrow. Customer and site lists load once through shared lazy tasks,
 * which the assignment dialogs reuse. Commands change bundles only in memory, except that deleting
 * a bundle and reassigning devices write to the server at once. Save sends every initialized
 * bundle in one batch and then reloads everything through Initialize, so the screen is rebuilt
 * from the server after each save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Controls;
using Bradefen.Controls.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Bundle;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using CustomerSites = DocuBoard.WPF.Views.Administration.Customer.CustomerSites;

namespace DocuBoard.WPF.Views.Monitoring.Bundle
{
    public  sealed class MonitoringCheckBundleManagementViewModel : Screen
    {
        #region Private Fields

        /// <summary>
        /// Shared with the device and assignment dialogs, so the site list is fetched at most once
        /// for this screen and every dialog gets the same result.
        /// </summary>
        private readonly AsyncLazy<System.Collections.Generic.List<CustomerSites.CustomerSite>> _customerSitesLazy;
        /// <summary>
        /// Customers that have asset management entries, fetched once; Initialize also uses them as
        /// the base of each bundle's allowed customer ids.
        /// </summary>
        private readonly AsyncLazy<System.Collections.Generic.IList<CustomerPreviewDTO>> _customersLazy;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckBundleService _monitoringCheckBundleService;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IAssetManagementServerService _serverService;
        private readonly IWindowManager _windowManager;
        private readonly IMonConditionalAssignmentService _monConditionalAssignmentService;
        private readonly ICustomerService _customerService;
        /// <summary>
        /// The bound list; it is either the same instance as _allCheckBundles or a filtered copy
        /// made by SearchBundles.
        /// </summary>
        private BindableCollection<MonCheckBundle> _checkBundles;
        private BindableCollection<CustomerPreviewDTO> _customers;
        private BindableCollection<CustomerSites.CustomerSite> _customerSites;
        private bool _isLoading;
        private MonConditionalAssignment _selectedAssignment;
        private MonCheckBundle _selectedCheckBundle;
        private AssetManagementDeviceTreeInformationDTO _selectedDevice;
        
        #endregion
        #region Constructor

        /// <summary>
        /// The window manager parameter has the same name as the field, so the assignment needs the
        /// this prefix. The permission check blocks until it completes, and its success flag is
        /// stored once for the lifetime of the screen.
        /// </summary>
        public MonitoringCheckBundleManagementViewModel(IMonitoringCheckBundleService monitoringCheckBundleService,
            IAuthenticationHandler authenticationHandler, IMessageManager messageManager,
            IMonitoringCheckService monitoringCheckService,
            IAssetManagementServerService serverService, IWindowManager _windowManager,
            IMonConditionalAssignmentService monConditionalAssignmentService, ICustomerService customerService)
        {
            _monitoringCheckBundleService = monitoringCheckBundleService;
            _messageManager = messageManager;
            _monitoringCheckService = monitoringCheckService;
            _serverService = serverService;
            this._windowManager = _windowManager;
            _monConditionalAssignmentService = monConditionalAssignmentService;
            _customerService = customerService;
            _hasGlobalCustomerRight = authenticationHandler.HasRight(24090001).GetAwaiter().GetResult().IsSuccess;
            _allCheckBundles = new BindableCollection<MonCheckBundle>();
            DisplayName = LocalizedStrings.MonitoringCheckBundleManagementViewModel_MonitoringCheckBundleManagementViewModel_Checkpaketeverwaltung;
            InitializeCommands();

            // The factories only run on first access, from LoadCustomersAndSites, Initialize or a
            // dialog; later callers await the same task.
            _customersLazy = new(async () => await LoadCustomers());
            _customerSitesLazy = new(async () => await LoadCustomerSites());
        }
        #endregion
        #region Commands

        public ICommand AddCheckBundleCommand { get; private set; }
        public ICommand DeleteCheckBundleCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand AssignChecksToCheckBundleCommand { get; private set; }
        public ICommand AssignDevicesToBundleCommand { get; private set; }
        public ICommand RemoveDeviceFromBundleCommand { get; private set; }
        public ICommand AddBundleAssignmentCommand { get; private set; }
        public ICommand CopyBundleAssignmentCommand { get; private set; }
        public ICommand DeleteBundleAssignmentCommand { get; private set; }
        public ICommand EditBundleAssignmentCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand ClearSearchCommand { get; private set; }
        
        #endregion
        #region Properties

        public BindableCollection<MonCheckBundle> CheckBundles
        {
            get => _checkBundles;
            set
            {
                Set(ref _checkBundles, value);
            }
        }

        /// <summary>
        /// Selecting a bundle sets its Initialized flag, and Save only sends bundles with that flag
        /// set, so a bundle the user has selected here is included in the next save.
        /// </summary>
        public MonCheckBundle SelectedCheckBundle
        {
            get => _selectedCheckBundle;
            set
            {
                Set(ref _selectedCheckBundle, value);
                if (SelectedCheckBundle != null)
                {
                    SelectedCheckBundle.Initialized = true;
                }
            }
        }


        public bool IsLoading
        {
            get => _isLoading;
            set { Set(ref _isLoading, value); }
        }

        public AssetManagementDeviceTreeInformationDTO SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                Set(ref _selectedDevice, value);
            }
        }

        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set
            {
                Set(ref _customers, value);
            }
        }

        public BindableCollection<CustomerSites.CustomerSite> CustomerSites
        {
            get => _customerSites;
            set
            {
                Set(ref _customerSites, value);
            }
        }

        public MonConditionalAssignment SelectedAssignment
        {
            get => _selectedAssignment;
            set
            {
                Set(ref _selectedAssignment, value);
            }
        }

        /// <summary>
        /// A change to a blank value resets the filter. ClearSearch sets the text to empty, which
        /// re-enters this setter: going from "  " to "" changes the value and clears once more, and
        /// the next "" assignment is not a change, so the recursion stops.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                if(Set(ref _searchText, value) && string.IsNullOrWhiteSpace(_searchText))
                {
                    ClearSearch().Forget();
                }
            }
        }

        public bool IsSearchEnabled
        {
            get => _isSearchEnabled;
            set { Set(ref _isSearchEnabled, value); }
        }
        #endregion
        #region Initializer

        /// <summary>
        /// Loads in three stages, each waiting on the one before: the bundles, then their check,
        /// device and conditional assignments in parallel, then the check templates and device
        /// details those assignments refer to. Any failed stage shows an error and returns before
        /// the collections are touched, so the previous list stays visible.
        /// </summary>
        public async Task Initialize()
        {
            // Started without awaiting so the customer and site combo boxes fill in the
            // background; the lazy tasks it starts are the same ones awaited further down.
            _ = LoadCustomersAndSites();

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                var bundles = await _monitoringCheckBundleService.GetMonCheckBundles(new MonCheckBundleFilter());
                if (bundles.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(
                            LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerCheckpakete01,
                            Environment.NewLine,
                            bundles.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }


                // The ids of all loaded bundles scope the three assignment queries, so only
                // assignments belonging to these bundles are returned.
                var bundleI3Ds = bundles.Data.Select(x => x.I3D).ToList();
                var checkAssignmentTask =
                    _monitoringCheckBundleService.GetMonCheckBundleToCheckAssignments(
                        new MonCheckBundleToCheckAssignmentFilter() { BundleI3Ds = bundleI3Ds });
                var deviceAssignmentTask =
                    _monitoringCheckBundleService.GetMonCheckBundleToDeviceAssignments(
                        new MonCheckBundleToDeviceAssignmentFilter() { BundleI3Ds = bundleI3Ds });
                var bundleAssignmentTask =
                    _monConditionalAssignmentService.GetMonConditionalAssignments(
                        new MonConditionalAssignmentFilter()
                            { ParentObjectI3Ds = bundleI3Ds, ParentObjectType = MonConditionalAssignmentParentType.MonitoringCheckBundle });

                // The conditional assignment result is used directly as a collection below; only
                // the check and device results carry an error flag that is tested.
                await Task.WhenAll(checkAssignmentTask, deviceAssignmentTask, bundleAssignmentTask);

                if (checkAssignmentTask.Result.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungen01,
                            Environment.NewLine,
                            checkAssignmentTask.Result.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                if (deviceAssignmentTask.Result.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungenZuDenGeräten01,
                            Environment.NewLine,
                            deviceAssignmentTask.Result.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Each check or device id is requested once, even when several bundles share it;
                // checks are limited to templates.
                var checksTask = _monitoringCheckService.GetMonChecks(new MonCheckFilter()
                    { I3Ds = checkAssignmentTask.Result.Data.Select(x => x.CheckI3D).Distinct().ToList(), IsTemplate = true});
                var devicesTask = _serverService.GetAssetManagementDeviceTreeInformation(
                    new()
                    {
                        I3Ds = deviceAssignmentTask.Result.Data.Select(assignment => assignment.DeviceI3D).Distinct()
                            .ToList(),
                    });

                await Task.WhenAll(checksTask, devicesTask);

                if (checksTask.Result.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerChecks01,
                            Environment.NewLine,
                            checksTask.Result.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                if (devicesTask.Result.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZugewiesenenGeräte01,
                            Environment.NewLine,
                            devicesTask.Result.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Reset before rebuilding, and the master list is cleared in place, so that the
                // collection SearchBundles and ClearSearch work from stays the same object.
                CheckBundles = new BindableCollection<MonCheckBundle>();
                _allCheckBundles.Clear();
                foreach (var bundle in bundles.Data.OrderBy(x => x.Name))
                {
                    // Joins on the bundle id, e.g. bundle 7 with check assignments (7,3), (7,5)
                    // and (8,3) gets checkI3Ds [3,5] and then the loaded templates with those ids.
                    var checkI3Ds = checkAssignmentTask.Result.Data.Where(x => x.BundleI3D == bundle.I3D).Select(x => x.CheckI3D).ToList();
                    var assignedChecks = checksTask.Result.Data.Where(x => checkI3Ds.Contains(x.I3D)).Select(x => new MonCheck(x)).ToList();


                    var deviceI3Ds = deviceAssignmentTask.Result.Data.Where(x => x.BundleI3D == bundle.I3D)
                        .Select(x => x.DeviceI3D).ToList();
                    var assignedDevices = devicesTask.Result.Data.Where(x => deviceI3Ds.Contains(x.I3D)).ToList();

                            var assignments = bundleAssignmentTask.Result
                        .Where(x => x.ParentObjectI3D == bundle.I3D && x.ParentObjectType == MonConditionalAssignmentParentType.MonitoringCheckBundle)
                        .Select(x => new MonConditionalAssignment(x))
                        .OrderBy(x => x.Name)
                        .ToList();

                    // The lazy task has already completed after the first bundle, so later
                    // iterations only copy the ids into a new list for each bundle.
                    var allowedCustomerI3Ds = (await _customersLazy.GetValueAsync()).Select(x => x.I3D).ToList();
                    if (assignments.Any())
                    {
                        // Customers referenced by this bundle's assignments are checked for asset
                        // management entries, and those without entries are added to the allowed
                        // ids; Distinct removes customers already in the base list.
                        var customersWithEntrysResult = (await _customerService.CheckCustomerForAssetManagementEntries(assignments.Where(customer => customer.CustomerI3D.HasValue).Select(customer => customer.CustomerI3D.Value).ToList()));
                        allowedCustomerI3Ds.AddRange(customersWithEntrysResult.Data.Where(customer => !customer.hasEntries).Select(customer => customer.customerI3D));
                        allowedCustomerI3Ds = allowedCustomerI3Ds.Distinct().ToList();
                    }

                    var checkBundle = new MonCheckBundle(bundle, assignedChecks, assignedDevices, assignments,
                        _hasGlobalCustomerRight, allowedCustomerI3Ds);

                    _allCheckBundles.Add(checkBundle);
                }

                // After a reload the view shows the unfiltered master list, even if search text is
                // still entered.
                CheckBundles = _allCheckBundles;
            }
        }

        /// <summary>
        /// Fills the bindable customer and site lists once both lazy loads have finished; the new
        /// collections replace the earlier ones.
        /// </summary>
        private async Task LoadCustomersAndSites()
        {
            var customers = _customersLazy.GetValueAsync();
            var customerSites = _customerSitesLazy.GetValueAsync();

            await Task.WhenAll(customers, customerSites);

            Customers = new BindableCollection<CustomerPreviewDTO>(customers.Result);
            CustomerSites = new BindableCollection<CustomerSites.CustomerSite>(customerSites.Result);
        }

        /// <summary>
        /// Resolves the customer service from the container rather than using the injected one;
        /// only the Data part of the result is returned.
        /// </summary>
        private async Task<System.Collections.Generic.IList<CustomerPreviewDTO>> LoadCustomers()
        {
            var result = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
            return result.Data;
        }

        /// <summary>
        /// Wraps each site DTO in the CustomerSite view entity used by the combo boxes and dialogs.
        /// </summary>
        private async Task<System.Collections.Generic.List<CustomerSites.CustomerSite>> LoadCustomerSites()
        {
            var result =
                await IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            return result.Data.Select(dto => new CustomerSites.CustomerSite(dto)).ToList();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Most commands get a can-execute predicate, so they are unavailable until a bundle,
        /// device, assignment or search text is present.
        /// </summary>
        private void InitializeCommands()
        {
            AddCheckBundleCommand = new DelegateCommand(AddCheckBundle);
            DeleteCheckBundleCommand = new AsyncCommand(DeleteCheckBundle, HasCheckBundleSelected);
            SaveCommand = new AsyncCommand(Save);
            AssignChecksToCheckBundleCommand = new AsyncCommand(AssignChecksToCheckBundle, HasCheckBundleSelected);
            AssignDevicesToBundleCommand = new AsyncCommand(AssignDevicesToBundle, HasCheckBundleSelected);
            RemoveDeviceFromBundleCommand = new DelegateCommand(RemoveDeviceFromBundle, CanRemoveDeviceFromBundle);
            AddBundleAssignmentCommand = new DelegateCommand(AddBundleAssignment, HasCheckBundleSelected);
            CopyBundleAssignmentCommand = new DelegateCommand(CopyBundleAssignment, CanEditConditionalAssignment);
            DeleteBundleAssignmentCommand = new DelegateCommand(DeleteBundleAssignment, CanEditConditionalAssignment);
            EditBundleAssignmentCommand = new DelegateCommand(EditBundleAssignment, CanEditConditionalAssignment);
            SearchCommand = new AsyncCommand(SearchBundles, CanSearchBundles);
            ClearSearchCommand = new AsyncCommand(ClearSearch, CanSearchBundles);
        }

        /// <summary>
        /// Only the master list receives the new bundle; it shows up in the view when CheckBundles
        /// is that same instance, that is, when no search filter is active. Selecting it marks it
        /// Initialized so Save includes it.
        /// </summary>
        private void AddCheckBundle()
        {
            var checkBundle = new MonCheckBundle(LocalizedStrings
                .MonitoringCheckBundleManagementViewModel_AddCheckBundle_NeuesCheckpaket);
            _allCheckBundles.Add(checkBundle);
            SelectedCheckBundle = checkBundle;
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected bundle on the server by its id, and then
        /// removes it from both lists. When the two lists are the same instance, the second Remove
        /// does nothing.
        /// </summary>
        private async Task DeleteCheckBundle()
        {
            var result = _messageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Wollen, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Checkpaket_löschen,
                MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            await _monitoringCheckBundleService.DeleteMonCheckBundles(new MonCheckBundleFilter()
            {
                I3Ds = SelectedCheckBundle.I3D.ObjectToList()
            });

            var checkBundle = SelectedCheckBundle;
            _allCheckBundles.Remove(checkBundle);
            CheckBundles.Remove(checkBundle);
        }

        /// <summary>
        /// Saves all changes made to the bundle, like assignments or new bundles.
        /// </summary>
        private async Task Save()
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // ToDto yields a tuple per bundle that is unpacked into one request, so a bundle,
                // its check and device assignments and its conditional assignments are saved
                // together.
                var saveRequestTuples = _allCheckBundles.Where(x => x.Initialized).Select(x => x.ToDto()).ToList();
                var saveRequests = saveRequestTuples.Select(x => new SaveMonCheckBundleRequest()
                {
                    CheckBundle = x.bundle,
                    CheckAssignments = x.checkAssignments,
                    DeviceAssignments = x.deviceAssignments,
                    ConditionalAssignments = x.conditionalAssignments
                });

                // All requests go out in a single call; on error the local state stays as it is,
                // so nothing is lost and the user can retry.
                var saveResult = await _monitoringCheckBundleService.SaveOrUpdateMonCheckBundles(saveRequests.ToList());
                if (saveResult.IsError)
                {
                    _messageManager.ShowError(saveResult.Message, LocalizedStrings.Common_Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Collects the deleted assignments of every bundle into a list before Initialize
                // replaces the bundle objects.
                var conditionalAssignmentsToDelete =
                    _allCheckBundles.SelectMany(x => x.DeletedAssignments).ToList();

                // Reloading runs inside this method's loading scope, and Initialize opens its own
                // scope as well.
                await Initialize();
            }
        }

        /// <summary>
        /// Shows the MonitoringCheckTemplateManagementViewModel as a dialog and assigns the selected checks to the bundle.
        /// </summary>
        private async Task AssignChecksToCheckBundle()
        {
            // Checks already in the bundle are pre-selected by matching I3D before the dialog
            // opens; after confirmation the bundle's list is replaced entirely by the dialog's
            // selection.
            var viewModel = IoC.Get<MonitoringCheckTemplateManagementViewModel>();
            var settings = WindowSettings.WithSize(1150, 600, 700, 600);

            await viewModel.Initialize(true);
            viewModel.CheckTemplates.Where(x => SelectedCheckBundle.AssignedChecks.Any(y => y.I3D == x.MonCheck.I3D))
                .ForEach(x => x.IsSelected = true);

            var updated = await _windowManager.ShowDialogAsync(viewModel, settings: settings);
            // ShowDialogAsync returns a nullable bool; null negates to null, which ?? turns into
            // true, so both a cancelled and a closed dialog return without changes.
            if (!updated ?? true)
            {
                return;
            }

            SelectedCheckBundle.AssignedChecks.Clear();

            foreach (var check in viewModel.CheckTemplates.Where(x => x.IsSelected).Select(x => x.MonCheck).ToList())
            {
                SelectedCheckBundle.AssignedChecks.Add(check);
            }
        }

        private bool HasCheckBundleSelected()
        {
            return SelectedCheckBundle != null;
        }

        /// <summary>
        /// Shows the MonBundleToDevicesViewModel as a dialog and assigns the checked devices to the bundle.
        /// </summary>
        private async Task AssignDevicesToBundle()
        {
            var viewModel = IoC.Get<MonBundleToDevicesViewModel>();
            var settings = WindowSettings.WithSize(900, 509, 900, 509);

            // Initialization is not awaited, so the dialog can open while it is still loading; it
            // gets the shared lazy loaders and the ids of the devices already assigned.
            _ = viewModel.Initialize(_customersLazy, _customerSitesLazy,
                SelectedCheckBundle.Devices.Select(x => x.I3D).ToList());

            var updated = await _windowManager.ShowDialogAsync(viewModel, settings: settings);
            if (!updated ?? true)
            {
                return;
            }

            // Once the user confirms, all existing device assignments of this bundle are deleted
            // on the server at once, before the new set is saved; the new set only reaches the
            // server on the next Save.
            var delete =
                await _monitoringCheckBundleService.DeleteMonCheckBundleToDeviceAssignments(
                    new MonCheckBundleToDeviceAssignmentFilter() {BundleI3Ds = SelectedCheckBundle.I3D.ObjectToList()});
            if (delete.IsError)
            {
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.MonBundleToDevicesViewModel_Save_BeimLöschenDerAltenZuweisungenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine,
                        delete.Message), LocalizedStrings.Common_Error, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // Flattens the device tree through each item's Children, so checked devices at any
            // depth are collected and only device items count.
            var allDevices = viewModel.TreeItems.ToList()
                .GetAllRecursive((treeItem) => treeItem.Children);
            SelectedCheckBundle.Devices.Clear();

            var allCheckedDevices = allDevices.OfType<MonCheckBundleToDeviceDeviceTreeItemViewModel>()
                .Where(treeItem => treeItem.IsChecked).ToList();

            // With nothing checked the bundle keeps an empty device list, matching the deleted
            // server assignments.
            if (!allCheckedDevices.Any())
            {
                return;
            }

            SelectedCheckBundle.Devices.AddRange(allCheckedDevices.Select(device => device.Device).ToList());
        }

        private void RemoveDeviceFromBundle()
        {
            SelectedCheckBundle.Devices.Remove(SelectedDevice);
        }

        private bool CanRemoveDeviceFromBundle()
        {
            return HasCheckBundleSelected() && SelectedDevice != null;
        }

        /// <summary>
        /// Splits on spaces and drops empty entries, e.g. "disk  win" becomes ["disk","win"];
        /// ContainsAllWords is called with all words, and the matches are sorted by name. The
        /// result is a new collection, so the master list is left as it is.
        /// </summary>
        private Task SearchBundles()
        {
            IsSearchEnabled = false;

            string[] words = SearchText.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);

            var results = this._allCheckBundles.Where(x => x.Name.ContainsAllWords(words)).OrderBy(x => x.Name);

            CheckBundles = new BindableCollection<MonCheckBundle>(results);

            IsSearchEnabled = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Puts the master instance back into the view, so bundles added while filtered become
        /// visible again.
        /// </summary>
        private Task ClearSearch()
        {
            SearchText = string.Empty;
            CheckBundles = this._allCheckBundles;
            return Task.CompletedTask;
        }

        private bool CanSearchBundles()
        {
            return !string.IsNullOrWhiteSpace(SearchText);
        }

        /// <summary>
        /// The dialog is non-modal and gets a callback that adds the created assignment to the
        /// currently selected bundle.
        /// </summary>
        private void AddBundleAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);

            _ = viewModel.InitCreate(SelectedCheckBundle.I3D, MonConditionalAssignmentParentType.MonitoringCheckBundle, _customersLazy, _customerSitesLazy,
                (assignment) => { SelectedCheckBundle.Assignments.Add(assignment); }, SelectedCheckBundle.Name);

            _windowManager.ShowWindowAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// Copies through the DTO, sets I3D to 0 so the copy does not keep the source's id, and
        /// adds a localized copy suffix to the name. The copy only reaches the selected bundle if
        /// the user confirms it in the create dialog.
        /// </summary>
        private void CopyBundleAssignment()
        {
            var copyAssignmentDto = SelectedAssignment.ToDto();
            copyAssignmentDto.I3D = 0;

            copyAssignmentDto.Name +=   " (" + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + ")";

            var copyAssignment = new MonConditionalAssignment(copyAssignmentDto);


            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);

            viewModel.InitCreate(copyAssignment, _customersLazy, _customerSitesLazy,
                (assignment) => { SelectedCheckBundle.Assignments.Add(assignment); });

            _windowManager.ShowWindowAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// Removal is local: the assignment is disabled and moved from Assignments to
        /// DeletedAssignments, so it stays available until the screen is reloaded.
        /// </summary>
        private void DeleteBundleAssignment()
        {
            var result = _messageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen,
                MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            SelectedAssignment.IsDisabled = true;
            SelectedCheckBundle.DeletedAssignments.Add(SelectedAssignment);
            SelectedCheckBundle.Assignments.Remove(SelectedAssignment);
        }

        /// <summary>
        /// The dialog edits the selected assignment object itself and is non-modal.
        /// </summary>
        private void EditBundleAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);

            viewModel.InitEdit(SelectedAssignment, _customersLazy, _customerSitesLazy);

            _windowManager.ShowWindowAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// An assignment with a customer can be edited when that customer is among the bundle's
        /// allowed ids, e.g. customer 42 with allowed ids [10,42] returns true. An assignment
        /// without a customer needs the global customer right. With no bundle or no assignment
        /// selected the result is false.
        /// </summary>
        private bool CanEditConditionalAssignment()
        {
            if (HasCheckBundleSelected() && SelectedAssignment != null)
            {
                if (SelectedAssignment.CustomerI3D.HasValue)
                {
                    return _selectedCheckBundle.GetAllowedCustomerI3Ds().Contains(SelectedAssignment.CustomerI3D.Value);
                }

                return _hasGlobalCustomerRight;
            } 

            return false;
        }
        #endregion
        #region Private Fields

        /// <summary>
        /// Master list of all loaded and newly added bundles; it is readonly and only refilled in
        /// place, so code holding it as CheckBundles sees every change.
        /// </summary>
        private readonly BindableCollection<MonCheckBundle> _allCheckBundles;
        /// <summary>
        /// Set once in the constructor from the permission check and passed to every MonCheckBundle
        /// built in Initialize.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private string _searchText;
        private bool _isSearchEnabled = true;

        #endregion
    }
}
