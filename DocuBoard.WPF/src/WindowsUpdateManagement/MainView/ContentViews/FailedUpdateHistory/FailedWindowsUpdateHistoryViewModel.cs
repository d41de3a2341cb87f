/*
 * Shows Windows update history entries that are not installed, one row per update and device, for
 * every device or scoped to one customer, site or device. An Initialize method sets the scope and
 * grouping. LoadData then fetches the customer, site and device lookup lists once, and
 * CreateHistoryGrid queries the date range and turns each update/device pair into a timeline
 * model. Changing FromDate or ToDate starts a reload without awaiting it. A command marks the
 * selected rows inactive and removes them, while the selection collection drives
 * SingleSelectedHistory.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.History;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.FailedUpdateHistory;

public class FailedWindowsUpdateHistoryViewModel : Screen, ICheckResultDashboardTab
{
    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IAssetManagementWindowsUpdateService _windowsUpdateService;

    /// <summary>
    /// Lookup lists filled by LoadData. They are handed to every timeline model and used to turn a
    /// customer or site id into device ids.
    /// </summary>
    private List<CustomerPreviewDTO> _customers;
    private List<CustomerSiteDTO> _customerSites;
    private List<AssetManagementDeviceDTO> _devices;

    /// <summary>
    /// Scope ids set by the InitializeFrom methods and not cleared anywhere here, so successive
    /// calls on one instance accumulate them.
    /// </summary>
    private int? _customerI3D;
    private int? _customerSiteI3D;
    private int? _deviceI3D;
    /// <summary>
    /// When true, the scope ids are ignored and history is requested without a device filter.
    /// Initialize sets it and nothing here resets it.
    /// </summary>
    private bool _loadAllEntries;
    private bool _isLoaded;
    private DateTime _fromDate;
    private DateTime _toDate;

    public FailedWindowsUpdateHistoryViewModel(ICustomerService customerService,
        ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService,
        IAssetManagementWindowsUpdateService windowsUpdateService, IMessageManager messageManager)
    {
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _assetManagementServerService = assetManagementServerService;
        _windowsUpdateService = windowsUpdateService;
        _messageManager = messageManager;

        _loadAllEntries = false;
        // The window is assigned through the fields so that the reloading setters do not fire
        // during construction. ToDate is the last second of today (23:59:59), and FromDate is
        // midnight fourteen days before today, so the default range spans 15 calendar days.
        _toDate = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        // This reads ToDate through the property, so _toDate must be assigned on the line before.
        _fromDate = ToDate.Date.AddDays(-14);
        InitializeLists();
        InitializeCommands();

        LayoutKey = ConstLayoutSettings.FailedHistoryView;
    }

    private void InitializeLists()
    {
        HistoryEntries = new ObservableCollection<WindowsUpdateHistoryWithTimelineModel>();
        SelectedHistoryEntries = new ObservableCollection<WindowsUpdateHistoryWithTimelineModel>();
        SelectedHistoryEntries.CollectionChanged += SelectedHistoryEntriesOnCollectionChanged;

        _customers = new List<CustomerPreviewDTO>();
        _customerSites = new List<CustomerSiteDTO>();
        _devices = new List<AssetManagementDeviceDTO>();
    }

    private void SelectedHistoryEntriesOnCollectionChanged(object? sender,
        NotifyCollectionChangedEventArgs e)
    {
        // With zero or several rows selected, SingleSelectedHistory is null. The inner check skips
        // a redundant change notification when it is already null.
        if (SelectedHistoryEntries.Count != 1)
        {
            if (SingleSelectedHistory != null)
            {
                SingleSelectedHistory = null;
            }

            return;
        }

        SingleSelectedHistory = SelectedHistoryEntries.First();
    }

    private void InitializeCommands()
    {
        // CanSet keeps the command enabled only while at least one row is selected.
        SetHistoryInActiveCommand = new AsyncCommand(SetHistoryToInactive, CanSet);
    }

    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }

    public DateTime FromDate
    {
        get => _fromDate;
        set
        {
            Set(ref _fromDate, value);
            // Forget starts the reload without awaiting it, so setting both dates one after the
            // other starts two reloads.
            CreateHistoryGrid().Forget();
        }
    }

    public DateTime ToDate
    {
        get => _toDate;
        set
        {
            Set(ref _toDate, value);
            CreateHistoryGrid().Forget();
        }
    }

    public ObservableCollection<WindowsUpdateHistoryWithTimelineModel> HistoryEntries
    {
        get => _historyEntries;
        set => Set(ref _historyEntries, value);
    }

    public ObservableCollection<WindowsUpdateHistoryWithTimelineModel> SelectedHistoryEntries
    {
        get => _selectedHistoryEntries;
        set => Set(ref _selectedHistoryEntries, value);
    }

    public WindowsUpdateHistoryWithTimelineModel SingleSelectedHistory
    {
        get => _singleSelectedHistory;
        set => Set(ref _singleSelectedHistory, value);
    }

    public bool IsRibbonVisible
    {
        get => _isRibbonVisible;
        set => Set(ref _isRibbonVisible, value);
    }

    public bool ShowGroupPanel
    {
        get => _showGroupPanel;
        set => Set(ref _showGroupPanel, value);
    }

    public int CustomerGroupIndex
    {
        get => _customerGroupIndex;
        set => Set(ref _customerGroupIndex, value);
    }

    public int CustomerSiteGroupIndex
    {
        get => _customerSiteGroupIndex;
        set => Set(ref _customerSiteGroupIndex, value);
    }

    public int DeviceGroupIndex
    {
        get => _deviceGroupIndex;
        set => Set(ref _deviceGroupIndex, value);
    }

    public ICommand SetHistoryInActiveCommand { get; set; }

    #region Filter

    /// <summary>
    /// Loads history for all devices. LoadData must finish before CreateHistoryGrid because the
    /// timeline models are built from the lookup lists.
    /// </summary>
    public async Task<FailedWindowsUpdateHistoryViewModel> Initialize(bool isRibbonVisible = false,
        bool showGroupPanel = false)
    {
        HistoryEntries.Clear();
        _loadAllEntries = true;

        IsRibbonVisible = isRibbonVisible;
        ShowGroupPanel = showGroupPanel;

        // With the group panel shown, the indices are 0, 1 and 2 in customer, site, device order;
        // otherwise each is -1.
        if (ShowGroupPanel)
        {
            CustomerGroupIndex = 0;
            CustomerSiteGroupIndex = 1;
            DeviceGroupIndex = 2;
        }
        else
        {
            CustomerGroupIndex = -1;
            CustomerSiteGroupIndex = -1;
            DeviceGroupIndex = -1;
        }

        await LoadData();
        await CreateHistoryGrid();

        return this;
    }

    /// <summary>
    /// Adds a customer scope. If Initialize already ran on this instance, _loadAllEntries stays
    /// true and this id is ignored.
    /// </summary>
    public async Task<FailedWindowsUpdateHistoryViewModel> InitializeFromCustomer(int customerI3D,
        bool isRibbonVisible = false, bool showGroupPanel = false)
    {
        HistoryEntries.Clear();
        _customerI3D = customerI3D;

        IsRibbonVisible = isRibbonVisible;
        ShowGroupPanel = showGroupPanel;

        if (ShowGroupPanel)
        {
            CustomerGroupIndex = 0;
            CustomerSiteGroupIndex = 1;
            DeviceGroupIndex = 2;
        }
        else
        {
            CustomerGroupIndex = -1;
            CustomerSiteGroupIndex = -1;
            DeviceGroupIndex = -1;
        }

        await LoadData();
        await CreateHistoryGrid();

        return this;
    }

    public async Task<FailedWindowsUpdateHistoryViewModel> InitializeFromCustomerSite(
        int customerSiteI3D, bool isRibbonVisible = false, bool showGroupPanel = false)
    {
        HistoryEntries.Clear();
        _customerSiteI3D = customerSiteI3D;

        IsRibbonVisible = isRibbonVisible;
        ShowGroupPanel = showGroupPanel;

        if (ShowGroupPanel)
        {
            CustomerGroupIndex = 0;
            CustomerSiteGroupIndex = 1;
            DeviceGroupIndex = 2;
        }
        else
        {
            CustomerGroupIndex = -1;
            CustomerSiteGroupIndex = -1;
            DeviceGroupIndex = -1;
        }

        await LoadData();
        await CreateHistoryGrid();

        return this;
    }

    public async Task<FailedWindowsUpdateHistoryViewModel> InitializeFromDevice(int deviceI3D,
        bool isRibbonVisible = false, bool showGroupPanel = false)
    {
        HistoryEntries.Clear();
        _deviceI3D = deviceI3D;

        IsRibbonVisible = isRibbonVisible;
        ShowGroupPanel = showGroupPanel;

        if (ShowGroupPanel)
        {
            CustomerGroupIndex = 0;
            CustomerSiteGroupIndex = 1;
            DeviceGroupIndex = 2;
        }
        else
        {
            CustomerGroupIndex = -1;
            CustomerSiteGroupIndex = -1;
            DeviceGroupIndex = -1;
        }

        await LoadData();
        await CreateHistoryGrid();

        return this;
    }

    public async Task LoadData()
    {
        // Lookups load once per instance, so later calls return at once and do not refresh them.
        if (IsLoaded) return;

        LoadingMessage = LocalizedStrings.FailedWindowsUpdateHistoryViewModel_LoadData_Lade_fehlgeschlagene_Historieneinträge____;
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            // The three requests run concurrently. After WhenAll, reading Result on each task
            // returns immediately instead of blocking.
            var customerGetTask = _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
            var customerSiteGetTask = _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            var devicesGetTask = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

            await Task.WhenAll(customerGetTask, customerSiteGetTask, devicesGetTask);

            _customers = customerGetTask.Result.Data;
            _customerSites = customerSiteGetTask.Result.Data;
            // Devices whose customer is not in _customers are dropped. A device with no customer
            // id is compared as 0.
            _devices = devicesGetTask.Result.Data.Result
                .Where(x => _customers.Select(f => f.I3D).Contains(x.CustomerI3D ?? 0)).ToList();
        }

        IsLoaded = true;
    }


    #endregion

    #region History Logic

    private async Task<List<AssetManagementWindowsUpdateHistoryDTO>> LoadFilteredHistoryData()
    {
        // Only entries with IsInstalled false are requested, bounded by the current FromDate and
        // ToDate.
        var filter = new AssetManagementWindowsUpdateHistoryFilter
        {
            FromDate = FromDate,
            ToDate = ToDate,
            IsInstalled = false
        };

        // When several scope ids are set, each block overwrites DeviceI3Ds, so the device id wins
        // over the site, and the site over the customer.
        if (!_loadAllEntries)
        {
            if (_customerI3D.HasValue)
            {
                filter.DeviceI3Ds = _devices.Where(x => x.CustomerI3D == _customerI3D.Value).Select(x => x.I3D)
                    .ToList();
            }

            if (_customerSiteI3D.HasValue)
            {
                // The site id is compared against each device's CustomerSiteI3D.
                filter.DeviceI3Ds = _devices.Where(x => x.CustomerSiteI3D == _customerSiteI3D.Value).Select(x => x.I3D)
                    .ToList();
            }

            if (_deviceI3D.HasValue)
            {
                // The single device id becomes a one-element list.
                filter.DeviceI3Ds = Convert.ToInt32(_deviceI3D).ObjectToList();
            }
        }

        var filterResult =
            await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateHistoryByFilter(filter);

        // An error result gives an empty list, so the grid empties instead of the call throwing.
        return filterResult.IsError ? new List<AssetManagementWindowsUpdateHistoryDTO>() : filterResult.Data;
    }


    public async Task CreateHistoryGrid()
    {
        LoadingMessage = LocalizedStrings.FailedWindowsUpdateHistoryViewModel_CreateHistoryGrid_Erstelle_Historieneinträge____;
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            var historyEntryList = new ObservableCollection<WindowsUpdateHistoryWithTimelineModel>();

            var historicalData = await LoadFilteredHistoryData();
            // DistinctBy keeps one row per (UpdateGUID, DeviceI3D) pair, used only as a key. For
            // example, three rows for update A on device 5 plus one on device 6 yield two keys,
            // and the loop below builds two models, the first holding three rows.
            var latestHistoryEntries = historicalData
                .DistinctBy(x => new { x.UpdateGUID, x.DeviceI3D })
                .ToList();

            foreach (var historyEntry in latestHistoryEntries)
            {
                var correctHistoryEntries = historicalData.Where(x =>
                    x.UpdateGUID == historyEntry.UpdateGUID && x.DeviceI3D == historyEntry.DeviceI3D).ToList();

                if (!correctHistoryEntries.Any()) continue;

                var historyModel =
                    new WindowsUpdateHistoryWithTimelineModel(correctHistoryEntries, _customers, _customerSites,
                        _devices);

                // Models whose History came out null are left out of the grid.
                if (historyModel.History != null)
                {
                    historyEntryList.Add(historyModel);
                }
            }

            // The finished collection replaces HistoryEntries in one assignment, so the grid sees
            // a single new source rather than item-by-item adds.
            HistoryEntries = historyEntryList;
        }
    }


    private bool CanSet()
    {
        // EmptyIfNull lets this return false instead of throwing if the selection collection is
        // null.
        return SelectedHistoryEntries.EmptyIfNull().Any();
    }

    private async Task SetHistoryToInactive()
    {
        LoadingMessage = LocalizedStrings.FailedWindowsUpdateHistoryViewModel_SetHistoryToInactive_Lade_historische_Daten_des_Updates____;
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            // The helper receives the selected rows, the service, the message manager and the
            // current loading text.
            await WindowsUpdateHelper.SetUpdateHistoryToInActive(SelectedHistoryEntries, _windowsUpdateService, _messageManager, LoadingMessage);

            // Rows leave the grid only after the helper call completes. Clearing the selection
            // raises CollectionChanged, which resets SingleSelectedHistory to null.
            HistoryEntries.RemoveRange(SelectedHistoryEntries);
            SelectedHistoryEntries.Clear();
        }
    }

    #endregion

    public void SaveLayout()
    {
        // Raised with this as sender and null arguments. The view handles it by saving the grid
        // layout under its key.
        SaveLayoutEvent?.Invoke(this, null);
    }

    private bool _isLoading;
    private string _loadingMessage;
    private ObservableCollection<WindowsUpdateHistoryWithTimelineModel> _historyEntries;
    private ObservableCollection<WindowsUpdateHistoryWithTimelineModel> _selectedHistoryEntries;
    private readonly IMessageManager _messageManager;
    private bool _isRibbonVisible;
    private bool _showGroupPanel;
    private int _customerGroupIndex;
    private int _customerSiteGroupIndex;
    private int _deviceGroupIndex;
    private WindowsUpdateHistoryWithTimelineModel? _singleSelectedHistory;

    public EventHandler? SaveLayoutEvent;

    /// <summary>
    /// Set in the constructor to the same key the view uses for saving and restoring.
    /// </summary>
    public string LayoutKey { get; set; }

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    public string LoadingMessage
    {
        get => _loadingMessage;
        set => Set(ref _loadingMessage, value);
    }
}
