/*
 * Backs a screen that lists each distinct Windows update with at least one entry not marked
 * installed. When the user selects an update, it shows a four-slice pie chart of device states,
 * along with commands that open related windows. Device, customer and site data live on the parent
 * WindowsUpdateManagementViewModel handed in through Initialize. Initialize must run before
 * activation, because OnActivateAsync and LoadData read and fill the parent's collections.
 * Activation loads data once, builds the grid and clears the selection. Each selection change then
 * starts a fire-and-forget chart load, and a version counter stops an older, slower load from
 * overwriting a newer one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Castle.Core.Internal;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings;

public class SpecialProductSettingsViewModel : Screen
{
    private readonly IWindowManager _windowManager;
    private WindowsUpdateManagementSettingsModel _selectedUpdate;
    private ObservableCollection<WindowsUpdateManagementSettingsModel> _updates;
    private bool _isTreeEnabled;
    private BindableCollection<ColoredPiePart> _pieChart;
    /// <summary>
    /// Set after the first LoadData, so later activations skip reloading.
    /// </summary>
    private bool _isLoaded;
    /// <summary>
    /// Parent screen whose Updates, Customers, CustomerSites, WaitContent and IsLoading are read
    /// and written here; it stays null until Initialize is called.
    /// </summary>
    private WindowsUpdateManagementViewModel _parent;
    private bool _isChartLoading;
    private string _chartLoadingWaitContent;
    private string _chartLabelContent;
    /// <summary>
    /// Incremented at the start of each chart build. A build's results, and its reset of the
    /// spinner, only take effect if the counter still holds the value that build captured, so only
    /// the latest selection's load changes the chart.
    /// </summary>
    private int _chartLoadVersion;

    public SpecialProductSettingsViewModel()
    {
        _windowManager = IoC.Get<IWindowManager>();
        IsLoaded = false;

        // Both collections start empty so bindings have a non-null target before any data is
        // loaded.
        Updates = new ObservableCollection<WindowsUpdateManagementSettingsModel>();
        PieChart = new BindableCollection<ColoredPiePart>();

        InitiateCommands();
    }

    #region Properties

    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }

    public BindableCollection<ColoredPiePart> PieChart
    {
        get => _pieChart;
        set => Set(ref _pieChart, value);
    }

    public bool IsTreeEnabled
    {
        get => _isTreeEnabled;
        set => Set(ref _isTreeEnabled, value);
    }

    public ObservableCollection<WindowsUpdateManagementSettingsModel> Updates
    {
        get => _updates;
        set => Set(ref _updates, value);
    }

    public WindowsUpdateManagementSettingsModel SelectedUpdate
    {
        get => _selectedUpdate;
        set
        {
            Set(ref _selectedUpdate, value);
            NotifyOfPropertyChange();
            // Every assignment, including the null set by CreateAllUpdateGrid, starts a chart
            // rebuild without awaiting it. Forget keeps the setter synchronous, and a null
            // selection just clears the chart.
            LoadChartForSelectedUpdate().Forget();
        }
    }

    public bool IsChartLoading
    {
        get => _isChartLoading;
        set => Set(ref _isChartLoading, value);
    }

    public string ChartLoadingWaitContent
    {
        get => _chartLoadingWaitContent;
        set => Set(ref _chartLoadingWaitContent, value);
    }

    public string ChartLabelContent
    {
        get => _chartLabelContent;
        set => Set(ref _chartLabelContent, value);
    }

    #endregion Properties
    
    #region CommandProperties

    public ICommand<string> OpenLinkCommand { get; set; }
    
    public ICommand OpenWindowsUpdateInformationCommand { get; set; }
    
    public ICommand OpenSpecialProductSettingsCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromGuidCommand { get; set; }
    public ICommand OpenSpecialProductsWithNewRuleFromKBCommand { get; set; }
    
    public ICommand OpenUpdateDeviceDetailsCommand { get; set; }

    #endregion CommandProperties
    
    #region Commands

    private void InitiateCommands()
    {
        OpenLinkCommand = new DelegateCommand<string>(OpenKBArticle);
        OpenWindowsUpdateInformationCommand = new AsyncCommand(OpenWindowsUpdateInformation, CanOpenInformation);
        OpenSpecialProductSettingsCommand =
            new AsyncCommand(OpenSpecialProductSettings, CanOpenSpecialProductSettings);
        OpenSpecialProductsWithNewRuleFromGuidCommand =
            new AsyncCommand(OpenSpecialProductsWithNewRuleFromGuid, CanOpenSpecialProductsWithNewRuleFromGuid);
        OpenSpecialProductsWithNewRuleFromKBCommand =
            new AsyncCommand(OpenSpecialProductsWithNewRuleFromKB, CanOpenSpecialProductsWithNewRuleFromKB);
        OpenUpdateDeviceDetailsCommand = new AsyncCommand(OpenUpdateDeviceDetails);
    }
    
    #endregion Commands
    
    #region Methods

    public void Initialize(WindowsUpdateManagementViewModel parent)
    {
        _parent = parent;
    }

    protected override async Task OnActivateAsync(CancellationToken token)
    {
        // Once loaded, reactivation keeps the existing grid and selection instead of fetching
        // again.
        if (IsLoaded)
        {
            return;
        }
        
        _parent.WaitContent = LocalizedStrings.SpecialProductSettingsViewModel_TriggerLoadData_Lade_Update_Daten_der_Geräte;
        _parent.IsLoading = true;

        await LoadData();
    }
    
    public async Task LoadData()
    {
        // Only collections the parent has not filled yet are fetched, so data already present on
        // the parent is reused. The requests that are started run concurrently and are awaited
        // together.
        List<Task> tasks = new List<Task>();
        Task<Result<List<AssetManagementWindowsUpdateDTO>>> updateDataGetTask = null;
        Task<Result<List<CustomerPreviewDTO>>> customerGetResult = null;
        Task<Result<List<CustomerSiteDTO>>> customerSiteGetResult = null;

        if (!_parent.Updates.Any())
        {
            updateDataGetTask = IoC.Get<IAssetManagementWindowsUpdateService>()
                .GetWindowsUpdatesByFilter(new AssetManagementWindowsUpdateFilter());
            tasks.Add(updateDataGetTask);
        }

        if (!_parent.Customers.Any())
        {
            customerGetResult =
                IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
            tasks.Add(customerGetResult);
        }

        if (!_parent.CustomerSites.Any())
        {
            customerSiteGetResult =
                IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            tasks.Add(customerSiteGetResult);
        }

        if (tasks.Any())
        {
            await Task.WhenAll(tasks);
            // The property pattern is false both when the request was never started (null task)
            // and when the service returned an error, so a failed fetch leaves the parent's
            // collection as it was.
            if (updateDataGetTask is { Result.IsError: false })
            {
                // Updates is replaced as a whole, while customers and sites are appended to the
                // parent's existing collections.
                _parent.Updates = updateDataGetTask.Result.Data;
            }

            if (customerGetResult is { Result.IsError: false })
            {
                _parent.Customers.AddRange(customerGetResult.Result.Data);
            }
            
            if (customerSiteGetResult is { Result.IsError: false })
            {
                _parent.CustomerSites.AddRange(customerSiteGetResult.Result.Data);
            }
        }
        
        // Runs even when nothing was fetched, building the grid from whatever the parent already
        // holds.
        CreateAllUpdateGrid();

        IsLoaded = true;

        _parent.IsLoading = false;
    }

    private void CreateAllUpdateGrid()
    {
        IsTreeEnabled = true;
        
        // The grid is rebuilt from scratch, so calling this again does not duplicate rows.
        Updates.Clear();
            
        // Parent entries carry a DeviceI3D each. Dropping installed entries and keeping the first
        // entry per UpdateGUID leaves one row per update. Example: entries (G1,dev1,installed),
        // (G1,dev2,not installed), (G2,dev1,not installed) give rows G1 and G2, with G1 taken from
        // dev2's entry.
        List<AssetManagementWindowsUpdateDTO> updates = _parent.Updates.Where(f => !f.IsInstalled)
            .DistinctBy(x => x.UpdateGUID).ToList();
        foreach (AssetManagementWindowsUpdateDTO update in updates)
        {
            // Updates without categories get Unknown instead of going through the helper.
            WindowsUpdatesMsrcSeverityEnum severity = update.Categories.IsNullOrEmpty()
                ? WindowsUpdatesMsrcSeverityEnum.Unknown
                : WindowsUpdateHelper.GetSeverity(update.Categories);
            
            // KBArticle and the link both use only the first KB article. With none, KBArticle is
            // null and the link ends in "kb/", because null concatenates as an empty string.
            WindowsUpdateManagementSettingsModel updateViewModel = new()
            {
                Update = update,
                KBArticle = update.KBArticles.FirstOrDefault()?.KBArticleGUID,
                CategoryName = update.Categories.IsNullOrEmpty()
                    ? string.Empty
                    : string.Join(LocalizedStrings.DeviceUpdate_Comma,
                        update.Categories.Select(x => x.Name)),
                LinkToKBNumber = LocalizedStrings.DeviceUpdate_Link + "kb/" +
                                 update.KBArticles.FirstOrDefault()?.KBArticleGUID,
                Severity = severity
            };

            // AddSorted is keyed on Update.Title, which sets the order of the grid rows.
            Updates.AddSorted(updateViewModel, f => f.Update.Title);
        }

        // Clearing the selection also triggers a chart rebuild that empties the pie chart and
        // disables the selection-based commands.
        SelectedUpdate = null;
    }

    private async Task LoadChartForSelectedUpdate()
    {
        // The build is started before the counter is read. CreateChartForSelectedUpdate increments
        // _chartLoadVersion synchronously before its first await, so loadVersion here is this
        // load's own version.
        Task chartLoad = CreateChartForSelectedUpdate();
        int loadVersion = _chartLoadVersion;
        try
        {
            await chartLoad;
        }
        finally
        {
            // Only the newest load hides the spinner. Example: select A (version 1), then B
            // (version 2) while A's requests are pending; A finishes, sees 1 != 2, and leaves
            // IsChartLoading true for B.
            if (loadVersion == _chartLoadVersion)
                IsChartLoading = false;
        }
    }

    private async Task CreateChartForSelectedUpdate()
    {
        // The chart is cleared before the version is bumped, so it stays empty during the whole
        // fetch and for any selection that fails or returns early.
        PieChart.Clear();
        int loadVersion = ++_chartLoadVersion;
        WindowsUpdateManagementSettingsModel selectedUpdate = SelectedUpdate;
        
        // A null selection or update ends here with the chart cleared; the caller's finally still
        // resets IsChartLoading.
        if (selectedUpdate?.Update == null)
            return;

        ChartLoadingWaitContent = LocalizedStrings
            .SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Lade_Diagramm____;
        IsChartLoading = true;

        int installedDeviceCount = 0;
        int notInstalledDeviceCount = 0;
        int isSetToInstallDeviceCount = 0;
        int errorDeviceCount = 0;
        List<int> deviceI3Ds = [];

        Result<List<AssetManagementWindowsUpdateHistoryDTO>> result =
            await IoC.Get<IAssetManagementWindowsUpdateService>()
                .GetWindowsUpdateHistoryByUpdateGUID(selectedUpdate.Update.UpdateGUID);
        // On a history error the method returns with an empty chart.
        if (result.IsError)
            return;
        List<AssetManagementWindowsUpdateHistoryDTO> updateHistories = result.Data;

        // Device IDs come from both the parent's grid entries for this GUID and the update
        // history, so the device query covers devices that appear in only one of them.
        List<int> updateDeviceI3d = _parent.Updates
            .Where(x => x.UpdateGUID == selectedUpdate.Update.UpdateGUID).DistinctBy(x => x.DeviceI3D)
            .Select(x => x.DeviceI3D)
            .ToList();
        List<int> updateHistoryDeviceI3Ds = updateHistories
            .DistinctBy(x => x.DeviceI3D)
            .Select(x => x.DeviceI3D)
            .ToList();
        
        deviceI3Ds.AddRange(updateDeviceI3d);
        deviceI3Ds.AddRange(updateHistoryDeviceI3Ds);

        Result<AssetManagementDeviceResponseDTO> devicesGetResult =
            await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
            {
                DeviceI3Ds = deviceI3Ds
            });

        Result<List<AssetManagementWindowsUpdateJobDTO>> updateJobResult =
            await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(
                new WindowsUpdateJobFilter
                {
                    UpdateGUID = selectedUpdate.Update.UpdateGUID
                });

        
        // The version check comes after all awaits. If another selection started meanwhile, this
        // result is dropped instead of being added to the chart the newer load is filling.
        if (devicesGetResult.IsError || updateJobResult.IsError || loadVersion != _chartLoadVersion)
            return;
        List<AssetManagementDeviceDTO> resultData = devicesGetResult.Data.Result.ToList();
        List<AssetManagementWindowsUpdateJobDTO> updateJobs = updateJobResult.Data;
        
        // Devices in updateHistory with IsInstalled true
        List<AssetManagementDeviceDTO> installedDevices = resultData.Where(x =>
                updateHistories.Any(y => y.IsInstalled && y.DeviceI3D == x.I3D))
            .ToList();

        // Devices in Grid but not in updateHistory or IsInstalled false
        List<AssetManagementDeviceDTO> notInstalledDevices = resultData.Where(x =>
                !updateHistories.Any(f => f.IsInstalled && x.I3D == f.DeviceI3D))
            .ToList();
        
        // Devices in Grid that are IsInstalled false but have an active Job
        List<AssetManagementDeviceDTO> isSetToInstallDevices = resultData.Where(x =>
                updateJobs.Any(y => y.UpdateGUID == selectedUpdate.Update.UpdateGUID && y.DeviceI3D == x.I3D &&
                                    y.JobState == UpdateInstallationJobStateEnum.Install) &&
                !updateHistories.Any(f => f.IsInstalled && x.I3D == f.DeviceI3D))
            .ToList();
        
        // Devices in Grid that have a failed installation job
        List<AssetManagementDeviceDTO> errorDevices = resultData.Where(x =>
                updateJobs.Any(y => y.UpdateGUID == selectedUpdate.Update.UpdateGUID && y.DeviceI3D == x.I3D &&
                                    y.JobState == UpdateInstallationJobStateEnum.InstallationFailed))
            .ToList();

        // Each loop counts the entries of its list, giving the same value as the list's Count.
        foreach (AssetManagementDeviceDTO _ in installedDevices)
            installedDeviceCount++;

        foreach (AssetManagementDeviceDTO _ in notInstalledDevices)
            notInstalledDeviceCount++;

        foreach (AssetManagementDeviceDTO _ in isSetToInstallDevices)
            isSetToInstallDeviceCount++;

        foreach (AssetManagementDeviceDTO _ in errorDevices)
            errorDeviceCount++;

        // Slices are added in a fixed order: installed, not installed, installation pending,
        // error.
        ColoredPiePart installedSlice = new(LocalizedStrings
            .SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Installiert, installedDeviceCount,
            ColoredPiePart.FlatGreen);
        ColoredPiePart notInstalledSlice = new(LocalizedStrings
            .SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_NichtInstalliert, notInstalledDeviceCount,
            ColoredPiePart.FlatOrange);
        ColoredPiePart deviceIsSetToInstall = new(
            LocalizedStrings.SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_InstallationAusstehend,
            isSetToInstallDeviceCount, ColoredPiePart.FlatYellow);
        ColoredPiePart errorSlice = new(LocalizedStrings
            .SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Error, errorDeviceCount,
            ColoredPiePart.FlatRed);
        
        PieChart.Add(installedSlice);
        PieChart.Add(notInstalledSlice);
        PieChart.Add(deviceIsSetToInstall);
        PieChart.Add(errorSlice);

        // The label's total is the sum of the four slice counts; a total of exactly one picks the
        // singular format string.
        int totalDeviceCount = installedDeviceCount + notInstalledDeviceCount + isSetToInstallDeviceCount + errorDeviceCount;
        if (totalDeviceCount == 1)
            ChartLabelContent = string.Format(LocalizedStrings.DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DeviceCount, totalDeviceCount);
        else
            ChartLabelContent = string.Format(LocalizedStrings.DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DevicesCount, totalDeviceCount);
    }

    private void OpenKBArticle(string url)
    {
        // The command parameter string is passed directly to Process.Start.
        System.Diagnostics.Process.Start(url);
    }
    
    public bool CanOpenInformation()
    {
        // Enables the information command only when there is a selection, which
        // OpenWindowsUpdateInformation relies on when it reads SelectedUpdate.Update.
        return SelectedUpdate != null;
    }

    public async Task OpenWindowsUpdateInformation()
    {
        // The parent's loading flag covers only resolving and initializing the view model; it is
        // turned off before the window is shown.
        _parent.WaitContent = LocalizedStrings.DeviceUpdateSettingsViewModel_OpenWindowsUpdateInformation_LadeUpdateInformationen;
        _parent.IsLoading = true;

        WindowsUpdateInformationViewModel view = IoC.Get<WindowsUpdateInformationViewModel>();
        view.Initialize(SelectedUpdate.Update.UpdateGUID);
        
        _parent.IsLoading = false;

        await _windowManager.ShowWindowAsync(view,
            settings: WindowSettings.WithSize(1300, 500, 1300, 500));
    }

    public bool CanOpenSpecialProductSettings()
    {
        // Whether the command is enabled depends on the helper's result for the parent's updates
        // deduplicated by GUID, not on the current selection.
        return WindowsUpdateHelper.CanOpenSpecialProductSettings(_parent.Updates
            .DistinctBy(x => x.UpdateGUID).ToList());
    }

    public async Task OpenSpecialProductSettings()
    {
        _parent.WaitContent = LocalizedStrings.WindowsUpdateManagementViewModel_OpenSpecialProducts_Lade_Ausnahmeregeln;
        // The using scope hands IsLoadingHelper a callback that writes the parent's IsLoading
        // flag, and the scope spans the awaited helper call.
        using (IsLoadingHelper.Set(x =>
               {
                   _parent.IsLoading = x;
               }))
            await WindowsUpdateHelper.OpenSpecialProductSettings(_parent.Updates
                .DistinctBy(x => x.UpdateGUID).ToList());
    }

    public bool CanOpenSpecialProductsWithNewRuleFromGuid()
    {
        // The null check short-circuits before SelectedUpdate.Update is passed to the helper.
        return SelectedUpdate != null &&
               WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromGuid(SelectedUpdate.Update);
    }

    public async Task OpenSpecialProductsWithNewRuleFromGuid()
    {
        _parent.WaitContent = LocalizedStrings.WindowsUpdateManagementViewModel_OpenSpecialProducts_Lade_Ausnahmeregeln;
        using (IsLoadingHelper.Set(x =>
               {
                   _parent.IsLoading = x;
               }))
            await WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromGuid(SelectedUpdate.Update,
                _parent.Updates
                    .DistinctBy(x => x.UpdateGUID).ToList());
    }

    public bool CanOpenSpecialProductsWithNewRuleFromKB()
    {
        // As with the GUID rule, the null check guards the dereference of SelectedUpdate that the
        // helper call needs.
        return SelectedUpdate != null &&
               WindowsUpdateHelper.CanOpenSpecialProductsWithNewRuleFromKB(SelectedUpdate.Update);
    }

    public async Task OpenSpecialProductsWithNewRuleFromKB()
    {
        _parent.WaitContent = LocalizedStrings.WindowsUpdateManagementViewModel_OpenSpecialProducts_Lade_Ausnahmeregeln;
        using (IsLoadingHelper.Set(x =>
               {
                   _parent.IsLoading = x;
               }))
            await WindowsUpdateHelper.OpenSpecialProductsWithNewRuleFromKB(SelectedUpdate.Update,
                _parent.Updates
                    .DistinctBy(x => x.UpdateGUID).ToList());
    }

    private async Task OpenUpdateDeviceDetails()
    {
        // An empty pie chart means there is no selection, the load failed or was superseded, or it
        // is still running. So the details window opens only after a chart has been built.
        if (PieChart == null || PieChart.Count == 0)
        {
            return;
        }

        UpdateDeviceInformationViewModel viewModel = IoC.Get<UpdateDeviceInformationViewModel>();
        // The details view receives the parent, its update and customer collections and the
        // current selection, and is initialized before its window opens.
        await viewModel.Initialize(_parent, _parent.Updates, _parent.Customers, SelectedUpdate);
        await _windowManager.ShowWindowAsync(viewModel,
            settings: WindowSettings.WithSize(900, 500, 900, 500));
    }
    
    #endregion Methods
}
