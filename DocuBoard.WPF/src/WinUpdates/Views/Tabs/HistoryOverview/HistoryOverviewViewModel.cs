using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.WebServiceAccess.Base;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.WinUpdates.Helper;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.HistoryOverview
{
    /// <summary>
    /// Interaction logic for <see cref="HistoryOverviewViewModel"/>
    /// </summary>
    public class HistoryOverviewViewModel : RiverViewModel
    {
        #region Service's and Member's

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly ICustomerService _customerService;

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly ICustomerSiteService _customerSiteService;

        /// <summary>
        ///     Bradefen service for loading required data
        /// </summary>
        private readonly IAssetManagementServerService _serverService;

        /// <summary>
        ///     Bradefen service for data operations
        /// </summary>
        private readonly IWindowsUpdateService _windowsUpdateService;

        /// <summary>
        ///     Backing field for <see cref="LoadedCustomers" />
        /// </summary>
        private List<CustomerPreviewDTO> _loadedCustomers;

        /// <summary>
        ///     Backing field for <see cref="LoadedCustomerSites" />
        /// </summary>
        private List<CustomerSiteDTO> _loadedCustomerSites;

        /// <summary>
        ///     Backing field for <see cref="LoadedDevices" />
        /// </summary>
        private List<AssetManagementDeviceDTO> _loadedDevices;

        /// <summary>
        ///     Backing field for <see cref="CustomerTree" />
        /// </summary>
        private ObservableCollection<CustomerTreeModel> _customerTree;

        /// <summary>
        ///     Backing field for <see cref="Histories" />
        /// </summary>
        private ObservableCollection<WindowsUpdateBundledHistoryModel> _histories;

        /// <summary>
        ///     Backing field for <see cref="SelectedTreeItem" />
        /// </summary>
        private object _selectedTreeItem;

        /// <summary>
        ///     Backing field for <see cref="SelectedBundledHistory" />
        /// </summary>
        private WindowsUpdateBundledHistoryModel _selectedBundledHistory;

        /// <summary>
        ///     Backing field for <see cref="SuccessFilter" />
        /// </summary>
        private bool _successFilter;

        /// <summary>
        ///     Backing field for <see cref="FromDateFilter" />
        /// </summary>
        private DateTime _fromDateFilter;

        /// <summary>
        ///     Backing field for <see cref="ToDateFilter" />
        /// </summary>
        private DateTime _toDateFilter;

        /// <summary>
        ///     Backing field for <see cref="SearchText" />
        /// </summary>
        private string _searchText;

        /// <summary>
        /// Collects the localized messages of loaders that failed, so one combined error dialog can
        /// follow the parallel load in LoadData.
        /// </summary>
        private List<string> _errorMessages;

        /// <summary>
        /// Incremented on every history load so that only the latest load fills <see cref="Histories"/>.
        /// </summary>
        private int _historyLoadVersion;
        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor for <see cref="HistoryOverviewViewModel" />
        /// </summary>
        /// <param name="messageManager">Used for showing messages</param>
        /// <param name="windowsUpdateService">Bradefen Service for managing data</param>
        /// <param name="customerService">Bradefen Service for loading required data</param>
        /// <param name="customerSiteService">Bradefen Service for loading required data</param>
        /// <param name="assetManagementServerService">Bradefen Service for loading required data</param>
        public HistoryOverviewViewModel(IMessageManager messageManager, IWindowsUpdateService windowsUpdateService, ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService) : base(messageManager,
            LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement,
            WindowSettings.WithSize(1500, 806, 1000, 603))
        {
            _windowsUpdateService = windowsUpdateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _serverService = assetManagementServerService;
            // Runs before any data arrives, so the lists are never null even when a loader later
            // fails and returns early.
            InitLists();
        }
        #endregion

        #region Initialization

        /// <inheritdoc />
        public override void InitCommands()
        {
            base.InitCommands();
            // Reloads only the history grid for the current tree selection; customers, sites and
            // devices stay as they are.
            ReloadCommand = new AsyncCommand(LoadFilteredUpdateData);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            // The command is only enabled while a bundled entry is selected; SetHistoryToHidden
            // checks for null again because it can still be called directly.
            SetHistoryInactiveCommand = new AsyncCommand(SetHistoryToHidden, () => SelectedBundledHistory != null);
        }

        /// <summary>
        /// Initialize all <see cref="List"/>
        /// </summary>
        private void InitLists()
        {
            _loadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            _loadedDevices = new List<AssetManagementDeviceDTO>();
            _errorMessages = new List<string>();
            CustomerTree = new ObservableCollection<CustomerTreeModel>();
            Histories = new ObservableCollection<WindowsUpdateBundledHistoryModel>();
        }

        #endregion

        #region Bindings

        /// <summary>
        ///     Contains all customers, deviceKinds and devices in a tree
        /// </summary>
        public ObservableCollection<CustomerTreeModel> CustomerTree
        {
            get => _customerTree;
            set => Set(ref _customerTree, value);
        }
        /// <summary>
        /// The currently selected item of the <see cref="CustomerTree"/>
        /// </summary>
        public object SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                Set(ref _selectedTreeItem, value);
                // Each selection change starts a fresh history load that nobody awaits, so several
                // loads can overlap; only the latest one fills the Histories collection.
                LoadFilteredUpdateData().Forget();
            }
        }

        /// <summary>
        /// All <see cref="WindowsUpdateBundledHistoryModel"/>
        /// </summary>
        public ObservableCollection<WindowsUpdateBundledHistoryModel> Histories
        {
            get => _histories;
            set => Set(ref _histories, value);
        }

        /// <summary>
        /// The currently selected entry of the <see cref="Histories"/>
        /// </summary>
        public WindowsUpdateBundledHistoryModel SelectedBundledHistory
        {
            get => _selectedBundledHistory;
            set => Set(ref _selectedBundledHistory, value);
        }

        /// <summary>
        /// If true, succeeded installations will be shown. If false, failed installations will be shown
        /// </summary>
        public bool SuccessFilter
        {
            get => _successFilter;
            set
            {
                Set(ref _successFilter, value);
                // Any change to a filter reloads the histories at once, so every setter triggers
                // its own request.
                LoadFilteredUpdateData().Forget();
            }
        }
        /// <summary>
        /// The start date for the history range filter
        /// </summary>
        public DateTime FromDateFilter
        {
            get => _fromDateFilter;
            set
            {
                Set(ref _fromDateFilter, value);
                LoadFilteredUpdateData().Forget();
            }
        }

        /// <summary>
        /// The end date for the history range filter
        /// </summary>
        public DateTime ToDateFilter
        {
            get => _toDateFilter;
            set
            {
                Set(ref _toDateFilter, value);
                LoadFilteredUpdateData().Forget();
            }
        }

        /// <summary>
        /// If set, the search results will be highlighted in the <see cref="CustomerTree"/>
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);
                // The tree is rebuilt from the cached lists and never fetched again; an existing
                // node selection refers to the old instances.
                CustomerTree.Clear();
                // A null text builds the plain tree and anything else, including an empty string,
                // builds it in search mode.
                CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, value, value != null));
            }
        }

        /// <summary>
        /// Reload the data
        /// </summary>
        public ICommand ReloadCommand { get; set; }
        /// <summary>
        /// Clear <see cref="SearchText"/>
        /// </summary>
        public ICommand ClearSearchTextCommand { get; set; }
        /// <summary>
        /// Sets selected <see cref="WindowsUpdateHistoryDTO"/> to hidden
        /// </summary>
        public ICommand SetHistoryInactiveCommand { get; set; }

        #endregion
        #region Methods

        /// <inheritdoc />
        protected override async Task DoInitialize()
        {
            await LoadData();
            // The tree is built after LoadData has finished, so a loader that failed contributes
            // an empty list and its branch is simply missing.
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites,
                _loadedDevices, null, false));
            // The filters are set after the tree exists, but each setter only loads data once a
            // tree item is selected, so no request goes out yet.
            SuccessFilter = true;
            // The default range starts 14 days before today at midnight, for example from the 1st
            // 00:00 when today is the 15th.
            FromDateFilter = DateTime.Today.AddDays(-14);
            // The end is the last tick of today (23:59:59.9999999), so entries from today are
            // included.
            ToDateFilter = DateTime.Today.AddDays(1).AddTicks(-1);
        }

        /// <summary>
        /// Load and set required data
        /// </summary>
        private async Task LoadData()
        {
            // The three loaders run at the same time and all write their failures into the shared
            // _errorMessages list.
            await Task.WhenAll(
                LoadCustomers(),
                LoadCustomerSites(),
                LoadDevices());
            // Every failure is shown in one dialog and the list is then cleared, so the next load
            // starts with no old messages.
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages));
                _errorMessages.Clear();
            }
        }

        /// <summary>
        /// Load customers with asset management entry
        /// </summary>
        /// <returns></returns>
        private async Task LoadCustomers()
        {
            var customersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();

            if (customersResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Kunden: ", customersResult.Exception);
                return;
            }

            // This replaces the list instead of filling it, so an earlier reference to the old
            // list no longer sees new data.
            _loadedCustomers = customersResult.Data;
        }

        /// <summary>
        /// Load all customerSites
        /// </summary>
        /// <returns></returns>
        private async Task LoadCustomerSites()
        {
            var customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());

            if (customerSitesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Standorte: ", customerSitesResult.Exception);
                return;
            }

            _loadedCustomerSites = customerSitesResult.Data;
        }

        /// <summary>
        /// Load all Devices
        /// </summary>
        /// <returns></returns>
        private async Task LoadDevices()
        {
            var devicesResult = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

            if (devicesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler beim Laden der Geräte: ",
                    devicesResult.Exception);
                return;
            }

            // Only the Result part of the response is kept, copied into a list the view model
            // owns.
            _loadedDevices = devicesResult.Data.Result.ToList();
        }

        /// <summary>
        /// Refresh all views with updated data
        /// </summary>
        private async Task ReloadData()
        {
            LoadingText = LocalizedStrings.ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____;
            // IsLoading stays true until the using block ends, including when an exception is
            // thrown.
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                _loadedCustomers.Clear();
                _loadedCustomerSites.Clear();
                _loadedDevices.Clear();
                Histories.Clear();
                CustomerTree.Clear();
                SelectedBundledHistory = null;
                // Setting this to null also runs LoadFilteredUpdateData, which returns at once
                // because nothing is selected.
                SelectedTreeItem = null;
                await LoadData();
            }
        }

        /// <summary>
        /// Clear the <see cref="SearchText"/>
        /// </summary>
        private void ClearSearchText() => SearchText = string.Empty;

        /// <summary>
        /// Sets the <see cref="SelectedBundledHistory"/> to hidden
        /// </summary>
        private async Task SetHistoryToHidden()
        {
            if (SelectedBundledHistory == null)
            {
                return;
            }

            LoadingText = LocalizedStrings.HistoryOverviewViewModel_SetHistoryToHidden_Verberge_Historie____;
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                var idsToChangeHidden = new List<long>();
                // The latest entry is always added, and AllHistoryEntries may list the same id
                // again, so the id list can contain duplicates.
                idsToChangeHidden.Add(SelectedBundledHistory.LatestHistory.I3D);
                if (SelectedBundledHistory.AllHistoryEntries.Any())
                {
                    idsToChangeHidden.AddRange(SelectedBundledHistory.AllHistoryEntries.Select(x => x.I3D));
                }

                var historyChangeResult = await _windowsUpdateService.SetWindowsUpdateHistoriesToHidden(idsToChangeHidden);
                // On failure the error is only logged; the user sees no message and the grid stays
                // unchanged.
                if (historyChangeResult.IsError)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error("Historie konnte nicht ausgeblendet werden." + historyChangeResult.Message);
                    return;
                }

                // This runs inside the using block, so the loading indicator stays on across both
                // the hide and the reload.
                await LoadFilteredUpdateData();
            }
        }
        /// <summary>
        /// Load all histories and set them in the <see cref="Histories"/>
        /// </summary>
        /// <returns></returns>
        private async Task LoadFilteredUpdateData()
        {
            // Without a tree selection there is no device scope, so the grid keeps whatever it
            // showed before.
            if (SelectedTreeItem == null)
            {
                return;
            }

            var loadVersion = ++_historyLoadVersion;
            // The grid and its selection are cleared before the request, so a failed request
            // leaves an empty grid.
            Histories.Clear();
            SelectedBundledHistory = null;
            LoadingText = LocalizedStrings.HistoryOverviewViewModel_LoadFilteredUpdateData_Lade_Historien____;
            using (IsLoadingHelper.Set(x => { if (loadVersion == _historyLoadVersion) IsLoading = x; }))
            {
                var historiesResult = await _windowsUpdateService.GetWindowsUpdateHistoriesByFilter(new WindowsUpdateHistoryFilter
                {
                    DeviceI3Ds = GetDeviceI3DsFromSelectedTreeItem(),
                    IsSuccess = SuccessFilter,
                    FromDateTime = FromDateFilter,
                    ToDateTime = ToDateFilter,
                    IsHidden = false
                });

                if (loadVersion != _historyLoadVersion)
                {
                    return;
                }

                if (historiesResult.IsError)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error($"[{GetType()}] Fehler: {historiesResult.Message}", historiesResult.Exception);
                    return;
                }

                // Entries are grouped first by device and then by UpdateID, so each row is one
                // update on one device; the same update on two devices gives two rows.
                var historyForDevice = historiesResult.Data.GroupBy(x => x.DeviceI3D);

                foreach (var histories in historyForDevice)
                {
                    var bundledUpdateHistories = histories.GroupBy(x => x.UpdateID);
                    foreach (var history in bundledUpdateHistories)
                    {
                        Histories.Add(new WindowsUpdateBundledHistoryModel(history.ToList(), _loadedCustomers, _loadedCustomerSites, _loadedDevices));
                    }
                }
            }
        }

        /// <summary>
        /// Returns device I3s related to the <see cref="SelectedTreeItem"/>
        /// </summary>
        /// <returns></returns>
        private List<int> GetDeviceI3DsFromSelectedTreeItem()
        {
            switch (SelectedTreeItem)
            {
                case CustomerTreeModel customerTreeModel:
                    // A customer node with no CustomerI3D gives an empty device list rather than
                    // matching every device.
                    return customerTreeModel.CustomerI3D.HasValue ? _loadedDevices.Where(x => x.CustomerI3D == customerTreeModel.CustomerI3D).Select(x => (int)x.I3D).ToList() : new();
                case CustomerSiteTreeModel customerSiteTreeModel:
                    // Both the customer and the site must match, because a site id alone is not
                    // assumed to be unique across customers.
                    return _loadedDevices.Where(x => x.CustomerI3D == customerSiteTreeModel.GetParent().CustomerI3D && x.CustomerSiteI3D == customerSiteTreeModel.CustomerSiteI3D).Select(x => (int)x.I3D).ToList();
                case DeviceKindTreeModel deviceKindTreeModel:
                    // Asset nodes match the computer class and every other kind matches the server
                    // class.
                    return _loadedDevices.Where(x => x.CustomerI3D == deviceKindTreeModel.GetParent().GetParent().CustomerI3D && x.CustomerSiteI3D == deviceKindTreeModel.GetParent().CustomerSiteI3D && x.DeviceClass.Equals(deviceKindTreeModel.Kind == DeviceKind.Asset ? ManagementDeviceClass.ComputerClass : ManagementDeviceClass.ServerClass)).Select(x => (int)x.I3D).ToList();

                case DeviceTreeModel deviceTreeModel:
                    return deviceTreeModel.DeviceI3D.ObjectToList<int>();
                default:
                    return new List<int>();
            }
        }

        /// <inheritdoc />
        protected override Task Save()
        {
            // This view model only reads and hides data; saving is not supported and throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
