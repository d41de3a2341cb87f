/*
 * Loads failed Windows update history entries for a date range and shows them as rows carrying
 * customer, site and device names. Initialize stores the optional customer and sets a fourteen-day
 * window. It then loads customers, sites and devices in parallel, picks the device IDs in scope,
 * fetches histories with IsSuccess false and builds the rows. Each later change to FromDate or
 * ToDate repeats the device selection and history fetch against the cached lists, without
 * reloading customers, sites or devices. Failures while loading customers, sites or devices are
 * collected and shown together in one dialog, while a history failure is only logged.
 */
using Castle.Core.Internal;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Filterable;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Caliburn.Micro;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Ribbon;
using DocuBoard.BL.Events.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.WinUpdates;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.FailedWindowsUpdateHistory;

public class FailedWindowsUpdateHistoryViewModel : Screen, ICheckResultDashboardTab
{
    /// <summary>
    /// SaveLayout raises this with the view model as sender and null event args.
    /// </summary>
    public EventHandler? SaveLayoutEvent;
    private readonly IMessageManager _messageManager;
    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _serverService;
    private readonly IWindowsUpdateService _windowsUpdateService;
    private bool _isLoading;
    private string _loadingMessage;
    /// <summary>
    /// Null puts every customer returned by LoadCustomers in scope; only Initialize assigns it.
    /// </summary>
    private int? _customerI3D;
    private ObservableCollection<WindowsUpdateHistoryModel> _failedWindowsUpdateHistory;
    private DateTime _fromDate;
    private DateTime _toDate;
    
    private List<string> _errorMessages;
    /// <summary>
    /// InitLists creates these lists empty, and a failed loader returns early without touching its
    /// list, so filtering and lookups work even when a load fails.
    /// </summary>
    private List<CustomerPreviewDTO> _loadedCustomers;
    private List<CustomerSiteDTO> _loadedCustomerSites;
    private List<AssetManagementDeviceDTO> _loadedDevices;
    private List<WindowsUpdateHistoryDTO> _loadedHistories;

    #region Helper

    public void SaveLayout()
    {
        SaveLayoutEvent?.Invoke(this, null);
    }

    public string? LayoutKey { get; set; }

    #endregion

    public FailedWindowsUpdateHistoryViewModel(IWindowsUpdateService windowsUpdateService,
        ICustomerService customerService, ICustomerSiteService customerSiteService,
        IAssetManagementServerService assetManagementServerService, IMessageManager messageManager)
    {
        _messageManager = messageManager;
        _windowsUpdateService = windowsUpdateService;
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _serverService = assetManagementServerService;
        // Runs before any load, so the lists and the bound collection are never null.
        InitLists();
    }

    private void InitLists()
    {
        _loadedCustomers = new List<CustomerPreviewDTO>();
        _loadedCustomerSites = new List<CustomerSiteDTO>();
        _loadedDevices = new List<AssetManagementDeviceDTO>();
        _loadedHistories = new List<WindowsUpdateHistoryDTO>();
        _errorMessages = new List<string>();
        FailedWindowsUpdateHistory = new ObservableCollection<WindowsUpdateHistoryModel>();
    }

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

    public ObservableCollection<WindowsUpdateHistoryModel> FailedWindowsUpdateHistory
    {
        get => _failedWindowsUpdateHistory;
        set => Set(ref _failedWindowsUpdateHistory, value);
    }

    public DateTime FromDate
    {
        get => _fromDate;
        set
        {
            Set(ref _fromDate, value);
            // Starts the reload without awaiting it; each assignment starts one, because the
            // result of Set is not checked.
            HandleDateChanged().Forget();
        }
    }

    public DateTime ToDate
    {
        get => _toDate;
        set
        {
            Set(ref _toDate, value);
            HandleDateChanged().Forget();
        }
    }

    private async Task HandleDateChanged()
    {
        LoadingMessage = LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____;
        using (IsLoadingHelper.Set(value => IsLoading = value))
        {
            var deviceI3Ds = new List<int>();

            // With _customerI3D 7, only devices whose CustomerI3D is 7 are kept. With null, a
            // device is kept when its CustomerI3D, read as 0 if null, matches a loaded customer's
            // I3D. DistinctBy passes each device ID once.
            deviceI3Ds.AddRange(_customerI3D.HasValue
                ? _loadedDevices.Where(dev => dev.CustomerI3D == _customerI3D).DistinctBy(filteredDev => filteredDev.I3D).Select(filteredDev => filteredDev.I3D)
                : _loadedDevices.Where(dev => _loadedCustomers.Select(cus => cus.I3D).Contains(dev.CustomerI3D.GetValueOrDefault())).DistinctBy(filteredDev => filteredDev.I3D).Select(filteredDev => filteredDev.I3D));

            // The fetch reads the current FromDate and ToDate through its filter.
            await LoadFailedWindowsUpdateHistories(deviceI3Ds);
        }

        CreateHistoryData();
    }

    /// <summary>
    /// ToDate and FromDate are set here through their backing fields, so no date-change reload
    /// starts before LoadData has filled the lists.
    /// </summary>
    public async Task Initialize(int? customerI3D = null)
    {
        _customerI3D = customerI3D;
        Set(ref _toDate, DateTime.Now, nameof(ToDate));
        // Called at 15:00, the window runs from 15:00 fourteen days earlier to 15:00 now.
        Set(ref _fromDate, DateTime.Now.AddDays(-14), nameof(FromDate));
        LoadingMessage = LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____;
        using (IsLoadingHelper.Set(value => IsLoading = value))
        {
            var deviceI3Ds = new List<int>();

            await LoadData();
            if (_customerI3D.HasValue)
                deviceI3Ds.AddRange(_loadedDevices.Where(dev => dev.CustomerI3D == customerI3D).Select(filteredDev => filteredDev.I3D));
            else
                deviceI3Ds.AddRange(_loadedDevices.Where(dev => _loadedCustomers.Select(cus => cus.I3D).Contains(dev.CustomerI3D.GetValueOrDefault())).Select(filteredDev => filteredDev.I3D));

            await LoadFailedWindowsUpdateHistories(deviceI3Ds);
        }

        CreateHistoryData();
    }

    private async Task LoadData()
    {
        // The three loaders run together. Each writes only its own list and records failures as
        // messages instead of throwing, so the wait ends with whatever data did load.
        await Task.WhenAll(
            LoadCustomers(),
            LoadCustomerSites(),
            LoadDevices()
        );
        if (_errorMessages.Any())
        {
            // All messages from this round go into one dialog, one per line, and are then cleared
            // so the next round starts empty.
            _messageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.Common_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            _errorMessages.Clear();
        }
    }

    private async Task LoadCustomers()
    {
        var customersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();
        if (customersResult.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($@"[{GetType()}]", customersResult.Exception);
            return;
        }
        // Reached only on success; on error the list keeps its earlier content, which is empty on
        // the first load.
        _loadedCustomers = customersResult.Data;
    }

    private async Task LoadCustomerSites()
    {
        var customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
        if (customerSitesResult.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($@"[{GetType()}]", customerSitesResult.Exception);
            return;
        }
        _loadedCustomerSites = customerSitesResult.Data;
    }

    private async Task LoadDevices()
    {
        var devicesResult = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
        if (devicesResult.IsError)
        {
            _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_);
            DocuBoardLogging.DocuBoardUiLogger.Error($@"[{GetType()}]", devicesResult.Exception);
            return;
        }
        // Copied into a list so the filters and lookups can enumerate it many times.
        _loadedDevices = devicesResult.Data.Result.ToList();
    }

    public async Task LoadFailedWindowsUpdateHistories(List<int> deviceI3Ds)
    {
        #region Filter

        // A date still at DateTime.MinValue falls back to today minus 15 days for the start and
        // now plus one day for the end. After Initialize both dates are set, so this applies only
        // if the method is called first.
        var historyFilter = new WindowsUpdateHistoryFilter
        {
            DeviceI3Ds = deviceI3Ds,
            IsSuccess = false,
            FromDateTime = FromDate == DateTime.MinValue ? DateTime.Today.AddDays(-15) : FromDate,
            ToDateTime = ToDate == DateTime.MinValue ? DateTime.Now.AddDays(1) : ToDate
            
        };

        #endregion

        var histories = await _windowsUpdateService.GetWindowsUpdateHistoriesByFilter(historyFilter);
        // On error the failure is only logged and _loadedHistories keeps its earlier entries, so
        // the next CreateHistoryData rebuilds the previous rows.
        if (histories.IsError)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error($@"[{GetType()}] Fehler beim laden der Update-Historien {histories.Message}", histories.Exception);
            return;
        }
        _loadedHistories.Clear();
        _loadedHistories = histories.Data;
    }

    private void CreateHistoryData()
    {
        // The same collection instance is cleared and refilled on each call, so bound views see a
        // Clear and Adds rather than a new collection.
        FailedWindowsUpdateHistory ??= new ObservableCollection<WindowsUpdateHistoryModel>();
        FailedWindowsUpdateHistory.Clear();
        
        foreach (var history in _loadedHistories)
        {
            // The site and customer are found through the device; when the device is not loaded,
            // those lookups compare against null and match nothing. The row is still added, with
            // null names.
            var device = _loadedDevices.FirstOrDefault(x => x.I3D == history.DeviceI3D);
            var customerSite = _loadedCustomerSites.FirstOrDefault(x => x.I3D == device?.CustomerSiteI3D);
            var customer = _loadedCustomers.FirstOrDefault(x => x.I3D == device?.CustomerI3D);

            FailedWindowsUpdateHistory.Add(new WindowsUpdateHistoryModel(history, customer?.Name, customerSite?.Name, device?.DeviceClass, device?.ShortName));
        }
    }
}
