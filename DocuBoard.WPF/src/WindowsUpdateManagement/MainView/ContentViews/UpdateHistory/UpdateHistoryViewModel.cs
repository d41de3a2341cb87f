/*
 * Loads customers, customer sites and devices once into the parent view model and builds a
 * searchable tree from them. When a tree node or the date range changes, it requests the installed
 * Windows update history for the devices under that node. It then groups the history into one
 * timeline row per update and device. The parent lists act as a shared cache, and a version
 * counter discards history responses that arrive after a newer request has started.
 * Initialize(parent) must run before activation, because loading and the SearchText setter
 * dereference the parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.History;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.UpdateHistory
{
    /// <summary>
    /// Works as a Caliburn screen whose loading overlay is driven through IsLoading and
    /// LoadingMessage by the Loading(...) scopes used below.
    /// </summary>
    public class UpdateHistoryViewModel : Screen, IViewModelWithLoading
    {
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IAssetManagementWindowsUpdateService _windowsUpdateService;
        private readonly IMessageManager _messageManager;

        private bool _isLoading;
        private string _loadingMessage;
        private bool _isLoaded;
        private string _searchText;
        private DateTime _fromDate;
        private DateTime _toDate;
        private ObservableCollection<TreeItemViewModel> _treeItems;
        private TreeItemViewModel _selectedTreeItem;
        private ObservableCollection<WindowsUpdateHistoryWithTimelineModel> _histories;
        private ObservableCollection<WindowsUpdateHistoryWithTimelineModel> _selectedHistoryEntries;
        private WindowsUpdateManagementViewModel _parentVM;
        private WindowsUpdateHistoryWithTimelineModel _singleSelectedHistory;
        /// <summary>
        /// CreateHistoryGrid increments this on each call and keeps its own copy; a call whose
        /// awaited load finishes after a newer call started sees a different value and drops its
        /// result.
        /// </summary>
        private int _historyLoadVersion;

        public UpdateHistoryViewModel(ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService,
                                      IAssetManagementWindowsUpdateService windowsUpdateService, IMessageManager messageManager)
        {
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _assetManagementServerService = assetManagementServerService;
            _windowsUpdateService = windowsUpdateService;
            _messageManager = messageManager;
            // ToDate is the last second of today: for any time on day D it becomes D 23:59:59.
            // SelectedTreeItem is still null here, so this setter starts no history load.
            ToDate = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            // FromDate is midnight 14 days before ToDate's day (D-14 00:00), so the default range
            // covers 15 calendar days including today.
            FromDate = ToDate.Date.AddDays(-14);
            InitializeLists();
            InitializeCommands();
        }

        private void InitializeLists()
        {
            TreeItems = new ObservableCollection<TreeItemViewModel>();
            Histories = new ObservableCollection<WindowsUpdateHistoryWithTimelineModel>();
            SelectedHistoryEntries = new ObservableCollection<WindowsUpdateHistoryWithTimelineModel>();
            // Keeps SingleSelectedHistory in step with the selection; only this collection
            // instance is subscribed, so assigning a new collection through the setter would stop
            // that syncing.
            SelectedHistoryEntries.CollectionChanged += SelectedHistoryEntriesOnCollectionChanged;
        }

        private void SelectedHistoryEntriesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Exactly one selected entry becomes SingleSelectedHistory; zero or several selected
            // entries reset it to null.
            if (SelectedHistoryEntries.Count != 1)
            {
                if (SingleSelectedHistory != null)
                {
                    SingleSelectedHistory = null;
                }
            }
            else
            {
                SingleSelectedHistory = SelectedHistoryEntries.First();
            }
        }

        private void InitializeCommands()
        {
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            // CanSet enables the command only while at least one history entry is selected.
            SetHistoryInActiveCommand = new AsyncCommand(SetHistoryToInactive, CanSet);
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            set { Set(ref _isLoaded, value); }
        }
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                Set(ref _searchText, value);
                // Every assignment rebuilds the tree from the parent's cached customers and sites,
                // so the tree nodes shown afterwards are new objects; the last argument tells the
                // helper whether a search text is present.
                TreeItems.Clear();
                TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, value, value != null));
            }
        }
        public DateTime FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                Set(ref _fromDate, value);
                // A date change reloads the grid only when a node is selected; a load already in
                // flight is superseded through the version counter, and Forget() runs the task
                // without awaiting it.
                if (SelectedTreeItem != null)
                {
                    CreateHistoryGrid().Forget();
                }
            }
        }
        public DateTime ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                Set(ref _toDate, value);
                if (SelectedTreeItem != null)
                {
                    CreateHistoryGrid().Forget();
                }
            }
        }
        public ObservableCollection<TreeItemViewModel> TreeItems
        {
            get
            {
                return _treeItems;
            }
            set
            {
                Set(ref _treeItems, value);
            }
        }
        public TreeItemViewModel SelectedTreeItem
        {
            get
            {
                return _selectedTreeItem;
            }
            set
            {
                Set(ref _selectedTreeItem, value);
                // Any assignment, including null, reruns CreateHistoryGrid; with null it only
                // clears Histories and bumps the version.
                CreateHistoryGrid().Forget();
            }
        }
        public ObservableCollection<WindowsUpdateHistoryWithTimelineModel> Histories
        {
            get
            {
                return _histories;
            }
            set
            {
                Set(ref _histories, value);
            }
        }
        public ObservableCollection<WindowsUpdateHistoryWithTimelineModel> SelectedHistoryEntries
        {
            get
            {
                return _selectedHistoryEntries;
            }
            set
            {
                Set(ref _selectedHistoryEntries, value);
            }
        }
        public WindowsUpdateHistoryWithTimelineModel SingleSelectedHistory
        {
            get
            {
                return _singleSelectedHistory;
            }
            set
            {
                Set(ref _singleSelectedHistory, value);
            }
        }
        public ICommand ClearSearchTextCommand { get; set; }
        public ICommand SetHistoryInActiveCommand { get; set; }

        /// <summary>
        /// Stores the parent whose Customers, CustomerSites and Devices lists this view reads and
        /// fills; returns this so the call can be chained.
        /// </summary>
        public UpdateHistoryViewModel Initialize(WindowsUpdateManagementViewModel parent)
        {
            _parentVM = parent;
            return this;
        }

        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            // Runs on every activation, but the IsLoaded gate makes activations after a successful
            // load do nothing.
            await LoadAndCreateData();
        }

        public async Task LoadAndCreateData(TreeItemViewModel selectedTreeItem = null)
        {
            // Once loaded, the call returns immediately, so a refresh with a node to restore only
            // runs while IsLoaded is false.
            if (IsLoaded)
            {
                return;
            }
            Histories.Clear();
            // Setting the selection to null also triggers CreateHistoryGrid, which bumps the
            // version so any pending history load is discarded.
            SelectedTreeItem = null;
            await LoadData();
            if (selectedTreeItem != null)
            {
                // With a node to restore, the grid is not built here, because assigning
                // SelectedTreeItem inside the restore starts the history load itself.
                await SetSelectedTreeItemAfterRefresh(selectedTreeItem);
                return;
            }
            await CreateHistoryGrid();
        }

        /// <summary>
        /// Finds the counterpart of a node from the previous tree in the regenerated tree by
        /// matching I3D values level by level (customer, site, category, device). It expands each
        /// level on the way and awaits LoadData on site and category nodes before reading their
        /// Children. If a level is missing, it returns and the selection stays null.
        /// </summary>
        private async Task SetSelectedTreeItemAfterRefresh(TreeItemViewModel selectedTreeItem)
        {
            if (selectedTreeItem is WinUpdateDeviceTreeItemModel deviceTreeItemModel)
            {
                // The as-cast plus ?. skips nodes of other types instead of throwing.
                var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(y => y?.Customer.I3D == deviceTreeItemModel.Device.CustomerI3D);
                if (customerTreeItem == null)
                {
                    return;
                }
                customerTreeItem.IsExpanded = true;

                var customerSiteTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(y =>
                    y?.CustomerSite.I3D == deviceTreeItemModel.Device.CustomerSiteI3D);
                if (customerSiteTreeItem == null)
                {
                    return;
                }
                await customerSiteTreeItem.LoadData();
                customerSiteTreeItem.IsExpanded = true;

                // A DeviceClass of exactly "MOBILE" maps to the Notebook category; any other value
                // maps to Server.
                var categoryTreeItem = customerSiteTreeItem.Children.Select(x => x as WinUpdateDeviceCategoryTreeItemModel).FirstOrDefault(y =>
                    y?.CategoryKind == (deviceTreeItemModel.Device.DeviceClass == "MOBILE" ? ChecklistVirtualObjectKind.Notebook : ChecklistVirtualObjectKind.Server));

                if (categoryTreeItem == null)
                {
                    return;
                }
                await categoryTreeItem.LoadData();
                categoryTreeItem.IsExpanded = true;

                // Assigns null if the device is no longer under its category, which leaves the
                // grid empty.
                SelectedTreeItem = categoryTreeItem.Children.Select(x => x as WinUpdateDeviceTreeItemModel).FirstOrDefault(y => y?.Device.I3D == deviceTreeItemModel.Device.I3D);
            }
            else if (selectedTreeItem is WinUpdateDeviceCategoryTreeItemModel categoryTreeItemModel)
            {
                var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(y => y?.Customer.I3D == categoryTreeItemModel.CustomerI3D);

                if (customerTreeItem == null)
                {
                    return;
                }
                customerTreeItem.IsExpanded = true;

                var customerSiteTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(y => y?.CustomerSite.I3D == categoryTreeItemModel.CustomerSiteI3D);
                if (customerSiteTreeItem == null)
                {
                    return;
                }
                await customerSiteTreeItem.LoadData();
                customerSiteTreeItem.IsExpanded = true;

                var deviceCategoryTreeItem = customerSiteTreeItem.Children.Select(x => x as WinUpdateDeviceCategoryTreeItemModel).FirstOrDefault(y => y?.CategoryKind == categoryTreeItemModel.CategoryKind);

                SelectedTreeItem = deviceCategoryTreeItem;
            }
            else if (selectedTreeItem is WinUpdateCustomerSiteTreeItemModel siteTreeItemModel)
            {
                var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(y => y?.Customer.I3D == siteTreeItemModel.CustomerSite.CustomerI3D);
                if (customerTreeItem == null)
                {
                    return;
                }
                customerTreeItem.IsExpanded = true;

                var siteCustomerTreeItem = customerTreeItem.Children.Select(x => x as WinUpdateCustomerSiteTreeItemModel).FirstOrDefault(y => y?.CustomerSite.I3D == siteTreeItemModel.CustomerSite.I3D);

                SelectedTreeItem = siteCustomerTreeItem;
            }
            else if (selectedTreeItem is WinUpdateCustomerTreeItemModel customerTreeItemModel)
            {
                var customerTreeItem = TreeItems.Select(x => x as WinUpdateCustomerTreeItemModel).FirstOrDefault(y => y?.Customer.I3D == customerTreeItemModel.Customer.I3D);

                SelectedTreeItem = customerTreeItem;
            }
        }

        /// <summary>
        /// Requests only the lists the parent does not already hold, runs those requests in
        /// parallel and then rebuilds the tree; IsLoaded is set only when every request succeeded.
        /// </summary>
        public async Task LoadData()
        {
            if (IsLoaded)
            {
                return;
            }
            var taskList = new List<Task>();
            Task<Result<List<CustomerPreviewDTO>>> customerGetResult = null;
            Task<Result<List<CustomerSiteDTO>>> customerSiteGetResult = null;
            Task<Result<AssetManagementDeviceResponseDTO>> devicesGetResult = null;

            // A non-empty parent list is reused as is, so only empty or null lists are fetched
            // again.
            if (!_parentVM.Customers.EmptyIfNull().Any())
            {
                customerGetResult = _customerService.SearchCustomersWithAssetManagementEntrys();
                taskList.Add(customerGetResult);
            }
            if (!_parentVM.CustomerSites.EmptyIfNull().Any())
            {
                customerSiteGetResult = _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
                taskList.Add(customerSiteGetResult);
            }
            if (!_parentVM.Devices.EmptyIfNull().Any())
            {
                devicesGetResult = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
                {
                });
                taskList.Add(devicesGetResult);
            }

            using (this.Loading(LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____))
            {
                // With no requests queued, WhenAll over the empty list completes at once and the
                // tree is rebuilt from the cached lists.
                await Task.WhenAll(taskList);
                // On any failed request, the error is shown and IsLoaded stays false, so the next
                // activation retries the whole load; none of the fetched lists are stored.
                if (customerGetResult?.Result.IsError == true || customerSiteGetResult?.Result.IsError == true ||
                    devicesGetResult?.Result.IsError == true)
                {
                    _messageManager.ShowError("Die Daten konnten nicht geladen werden.", "Fehler");
                    return;
                }
                if (customerGetResult != null)
                {
                    // Customers are assigned before sites and devices because both filters below
                    // use the updated customer list.
                    _parentVM.Customers = customerGetResult.Result.Data;
                }
                if (customerSiteGetResult != null)
                {
                    // Keeps only sites whose customer is loaded: with customers 1 and 2, a site
                    // with CustomerI3D 3 is dropped.
                    _parentVM.CustomerSites = customerSiteGetResult.Result.Data.Where(x => _parentVM.Customers.Select(f => f.I3D).Contains(x.CustomerI3D)).ToList();
                }
                if (devicesGetResult != null)
                {
                    // A null CustomerI3D is compared as 0, so a device without a customer is kept
                    // only if a customer with I3D 0 exists.
                    _parentVM.Devices = devicesGetResult.Result.Data.Result.Where(x => _parentVM.Customers.Select(f => f.I3D).Contains(x.CustomerI3D ?? 0)).ToList();
                }
                TreeItems.Clear();
                TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, SearchText));
            }
            IsLoaded = true;
        }

        /// <summary>
        /// Asks for installed entries only, within the current FromDate and ToDate. On an error
        /// response it returns an empty list without a message, so the grid simply stays empty.
        /// </summary>
        private async Task<List<AssetManagementWindowsUpdateHistoryDTO>> LoadHistoryData(List<int> deviceI3Ds)
        {
            using (this.Loading(LocalizedStrings.UpdateHistoryViewModel_CreateHistoryGrid_Lade_History_Daten____))
            {
                var response = await _windowsUpdateService.GetWindowsUpdateHistoryByFilter(new AssetManagementWindowsUpdateHistoryFilter()
                {
                    DeviceI3Ds = deviceI3Ds,
                    FromDate = FromDate,
                    ToDate = ToDate,
                    IsInstalled = true,
                });
                if (response.IsError)
                {
                    return new List<AssetManagementWindowsUpdateHistoryDTO>();
                }
                return response.Data;
            }
        }

        public async Task CreateHistoryGrid()
        {
            Histories.Clear();
            // The version is taken after clearing and before the null check, so even a deselect
            // invalidates loads still running.
            var loadVersion = ++_historyLoadVersion;
            if (SelectedTreeItem == null)
            {
                return;
            }

            var deviceI3Ds = new List<int>();
            // Collects the device ids for the node. A customer node takes all of that customer's
            // devices and a site node all devices of that site. A category node takes the site's
            // devices whose DeviceClass equals the node's DisplayText, ignoring case, and a device
            // node takes its own id. Other node types yield no ids and the method returns.
            switch (SelectedTreeItem)
            {
                case WinUpdateCustomerTreeItemModel customerTreeItem:
                    deviceI3Ds.AddRange(_parentVM.Devices.Where(x => x.CustomerI3D == customerTreeItem.Customer.I3D).Select(y => y.I3D).ToList());
                    break;
                case WinUpdateCustomerSiteTreeItemModel customerSiteTreeItem:
                    deviceI3Ds.AddRange(_parentVM.Devices.Where(x => x.CustomerSiteI3D == customerSiteTreeItem.CustomerSite.I3D).Select(y => y.I3D).ToList());
                    break;
                case WinUpdateDeviceCategoryTreeItemModel categoryTreeItem:
                    deviceI3Ds.AddRange(_parentVM.Devices.Where(x => x.CustomerSiteI3D == categoryTreeItem.CustomerSiteI3D && x.DeviceClass.ToLower().Equals(categoryTreeItem.DisplayText.ToLower())).Select(y => y.I3D).ToList());
                    break;
                case WinUpdateDeviceTreeItemModel deviceTreeItem:
                    deviceI3Ds.Add(deviceTreeItem.Device.I3D);
                    break;
            }

            if (!deviceI3Ds.Any())
            {
                return;
            }

            var histories = await LoadHistoryData(deviceI3Ds);
            // A newer call started while this one awaited, so its results would mix with or
            // overwrite the newer grid.
            if (loadVersion != _historyLoadVersion)
            {
                return;
            }

            // One row per UpdateGUID and device pair: three entries for update A on device 7 plus
            // two for update B on device 7 give two rows.
            var distinctHistories = histories.DistinctBy(x => new { x.UpdateGUID, x.DeviceI3D }).ToList();

            foreach (var historyEntry in distinctHistories)
            {
                // Gathers every entry of the pair, all states over time, to feed the row's
                // timeline.
                var tmpHistoryList = histories.Where(x => x.UpdateGUID == historyEntry.UpdateGUID && x.DeviceI3D == historyEntry.DeviceI3D).ToList();
                if (!tmpHistoryList.Any())
                {
                    continue;
                }
                // The row model receives the parent's customer, site and device lists alongside
                // the grouped entries.
                var historyWithTimeline = new WindowsUpdateHistoryWithTimelineModel(tmpHistoryList, _parentVM.Customers, _parentVM.CustomerSites, _parentVM.Devices);
                if (historyWithTimeline.History == null &&
                    !historyWithTimeline.HistoryTimelineItems.Any())
                {
                    // Keine History und Timelineeinträge, nichts anzeigen
                    continue;
                }
                // Rows are added one by one to the bound collection, so the grid updates as the
                // loop runs.
                Histories.Add(historyWithTimeline);
            }
        }

        /// <summary>
        /// Resets the filter; the SearchText setter already regenerates the tree, and the tree is
        /// rebuilt here again with no search text.
        /// </summary>
        public void ClearSearchText()
        {
            SearchText = null;
            TreeItems.Clear();
            TreeItems.AddRange(WindowsUpdateHelper.GenerateTreeData(_parentVM.Customers, _parentVM.CustomerSites, SearchText));
        }

        private bool CanSet()
        {
            // EmptyIfNull guards against a null collection, although InitializeLists always
            // creates one.
            return SelectedHistoryEntries.EmptyIfNull().Any();
        }

        /// <summary>
        /// Passes the selected rows to the helper along with the current LoadingMessage. After the
        /// helper completes, it removes those rows from Histories without reading any result and
        /// clears the selection.
        /// </summary>
        private async Task SetHistoryToInactive()
        {
            using (this.Loading(LocalizedStrings.UpdateHistoryViewModel_SetHistoryToInactive_Lade_historische_Daten_des_Updates____))
            {
                await WindowsUpdateHelper.SetUpdateHistoryToInActive(SelectedHistoryEntries, _windowsUpdateService, _messageManager, LoadingMessage);
                Bradefen.Core.Extensions.EnumerableExtensions.RemoveRange(Histories, SelectedHistoryEntries);
                // Clearing fires the collection handler, which resets SingleSelectedHistory to
                // null.
                SelectedHistoryEntries.Clear();
            }
        }
        /// <summary>
        /// Bound busy flag and message required by IViewModelWithLoading; raising change
        /// notification lets the view show or hide its overlay.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }
        public string LoadingMessage
        {
            get { return _loadingMessage; }
            set { Set(ref _loadingMessage, value); }
        }
    }

}
