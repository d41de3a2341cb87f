/*
 * Loads Windows update exception rules, along with the updates, categories, customers, customer
 * sites and devices they can refer to, and wraps each rule in a
 * SpecialProductSettingsManagementModel for editing. Changes are sent back through the windows
 * update service. Callers may first call Initialize or InitializeWithNewSpecialProduct to hand in
 * an update list and optionally request a pre-filled new rule. OnActivateAsync then loads the
 * data, initializes the two child view models, builds the sorted rule list and adds the requested
 * rule. Saving checks every rule in CanSaveAllSpecialProduct, sends all rules in one call and
 * rebuilds the list from the server. Deleting calls the server only for rules that already have an
 * I3D above zero.
 */
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.SpecialProduct;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement;

/// <summary>
/// Derives from Caliburn's Conductor&lt;object&gt;, and provides IsLoading and LoadingMessage at
/// the end of the class for IViewModelWithLoading.
/// </summary>
public class SpecialProductSettingsManagementViewModel : Conductor<object>, IViewModelWithLoading
{
    #region Private Vars

    private bool _isLoading;
    private string _loadingMessage;
    private bool _isLoaded;

    /// <summary>
    /// Set only by Initialize, and only when it receives a non-empty update list. While true,
    /// LoadData keeps _distinctUpdates as handed in and does not request updates from the service.
    /// </summary>
    private bool _updatesInitialized;

    private readonly IAssetManagementWindowsUpdateService _windowsUpdateService;
    private readonly ICustomerService _customerService;
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IMessageManager _messageManager;

    private List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> _specialProducts;
    private List<AssetManagementWindowsUpdateDTO> _distinctUpdates;
    private List<AssetManagementWindowsUpdateCategoryDTO> _categories;
    private List<CustomerPreviewDTO> _customers;
    private List<CustomerSiteDTO> _customerSites;
    private ObservableCollection<SpecialProductSettingsManagementModel> _specialProductModels;
    private SpecialProductSettingsManagementModel _selectedSpecialProductModel;

    private SpecialProductSettingSettingViewModel _specialProductSettingSettingViewModel;
    private SpecialProductSettingsUpdateCalculationViewModel _specialProductSettingsUpdateCalculationViewModel;

    private bool _isSettingsWindowVisible;
    private List<AssetManagementDeviceDTO> _devices;
    private AssetManagementWindowsUpdateDTO _selectedUpdate;
    /// <summary>
    /// Null means the view opens without adding a rule. InitializeWithNewSpecialProduct sets it,
    /// and OnActivateAsync reads it once after loading.
    /// </summary>
    private AddSpecialProductSettingActionEnum? _action;
    private string _saveToolTip;
    private bool _canSave;

    #endregion Private Vars

    #region Construction

    public SpecialProductSettingsManagementViewModel(IAssetManagementWindowsUpdateService windowsUpdateService, ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService, IMessageManager messageManager)
    {
        DisplayName = LocalizedStrings.SpecialProductSettingsManagementViewModel_SpecialProductSettingsManagementViewModel_Ausnahmeregel_Verwaltung;

        _windowsUpdateService = windowsUpdateService;
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _assetManagementServerService = assetManagementServerService;
        _messageManager = messageManager;

        // Both child view models come from the IoC container here but stay uninitialized until
        // OnActivateAsync, because their Initialize calls need the loaded updates and categories.
        SpecialProductSettingSettingViewModel = IoC.Get<SpecialProductSettingSettingViewModel>();
        SpecialProductSettingsUpdateCalculationViewModel = IoC.Get<SpecialProductSettingsUpdateCalculationViewModel>();

        InitializeCommands();
        // Starts every list as an empty, non-null list, so the Clear calls in LoadData and the
        // loop in CreateSpecialProducts work before anything is loaded.
        InitializeLists();
    }

    private void InitializeCommands()
    {
        AddNewSpecialProductCommand = new DelegateCommand(AddNewSpecialProduct);
        // The can-execute predicate CanSaveAllSpecialProduct also writes CanSave and SaveToolTip,
        // so each evaluation updates the toolbar state as a side effect.
        SaveAllSpecialProductsCommand = new AsyncCommand(SaveAllSpecialProducts, CanSaveAllSpecialProduct);
        DeleteSpecialProductCommand = new AsyncCommand(DeleteSpecialProduct, CanDeleteSpecialProduct);
    }

    private void InitializeLists()
    {
        _distinctUpdates = [];
        _categories = [];
        _specialProducts = [];
        _customers = [];
        _customerSites = [];
        _devices = [];
        SpecialProductModels = [];
    }

    #endregion Construction

    #region UI

    /// <summary>
    /// OnActivateAsync returns at once when this is true; within this class it is only read.
    /// </summary>
    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }
    public ObservableCollection<SpecialProductSettingsManagementModel> SpecialProductModels
    {
        get => _specialProductModels;
        set => Set(ref _specialProductModels, value);
    }
    public SpecialProductSettingsManagementModel SelectedSpecialProductModel
    {
        get => _selectedSpecialProductModel;
        set
        {
            // On the previously selected rule, SelectionChange is true only while Set stores the
            // new selection and raises its change notification. It is reset to false right
            // afterwards.
            if (_selectedSpecialProductModel != null)
            {
                var selectedSpecialProductModel = _selectedSpecialProductModel;
                selectedSpecialProductModel.SpecialProduct.SelectionChange = true;
                Set(ref _selectedSpecialProductModel, value);
                selectedSpecialProductModel.SpecialProduct.SelectionChange = false;
            }
            else
            {
                Set(ref _selectedSpecialProductModel, value);
            }

            // Runs after every selection change, including a change to null. The ?. skips the call
            // while the child view model is null.
            SpecialProductSettingsUpdateCalculationViewModel?.SetUpdates();
            // The settings panel is shown exactly when a rule is selected.
            IsSettingsWindowVisible = _selectedSpecialProductModel != null;
        }
    }
    public SpecialProductSettingSettingViewModel SpecialProductSettingSettingViewModel
    {
        get => _specialProductSettingSettingViewModel;
        set => Set(ref _specialProductSettingSettingViewModel, value);
    }
    public SpecialProductSettingsUpdateCalculationViewModel SpecialProductSettingsUpdateCalculationViewModel
    {
        get => _specialProductSettingsUpdateCalculationViewModel;
        set => Set(ref _specialProductSettingsUpdateCalculationViewModel, value);
    }

    //Window
    public bool IsSettingsWindowVisible
    {
        get => _isSettingsWindowVisible;
        set => Set(ref _isSettingsWindowVisible, value);
    }

    //Toolbar
    public string SaveToolTip
    {
        get => _saveToolTip;
        set => Set(ref _saveToolTip, value);
    }

    public bool CanSave
    {
        get => _canSave;
        set => Set(ref _canSave, value);
    }

    public ICommand AddNewSpecialProductCommand { get; private set; }
    public ICommand SaveAllSpecialProductsCommand { get; private set; }
    public ICommand DeleteSpecialProductCommand { get; private set; }

    #endregion UI

    /// <summary>
    /// A null or empty list is ignored: _distinctUpdates and _updatesInitialized stay as they were,
    /// so LoadData fetches the updates itself. For example, Initialize(null) goes through
    /// EmptyIfNull to an empty sequence and returns at once. Returns this so calls can be chained.
    /// </summary>
    public SpecialProductSettingsManagementViewModel Initialize(List<AssetManagementWindowsUpdateDTO> distinctUpdates)
    {
        if (!distinctUpdates.EmptyIfNull().Any()) return this;

        _distinctUpdates = distinctUpdates;
        _updatesInitialized = true;

        return this;
    }

    /// <summary>
    /// Only stores the update and the action. The rule is created later in OnActivateAsync, because
    /// the model constructor needs the lists that LoadData fills.
    /// </summary>
    public SpecialProductSettingsManagementViewModel InitializeWithNewSpecialProduct(AssetManagementWindowsUpdateDTO selectedUpdate, AddSpecialProductSettingActionEnum action, List<AssetManagementWindowsUpdateDTO> distinctUpdates)
    {
        Initialize(distinctUpdates);
        _selectedUpdate = selectedUpdate;
        _action = action;
        return this;
    }

    /// <summary>
    /// Order matters here. LoadData must finish before the child view models get _distinctUpdates
    /// and _categories. CreateSpecialProducts runs before the requested rule is added, so the new
    /// rule lands after the sorted saved rules and becomes the selection.
    /// </summary>
    protected override async Task OnActivateAsync(CancellationToken cancellationToken)
    {
        if (IsLoaded) return;
        
        await LoadData();

        SpecialProductSettingSettingViewModel.Initialize(_distinctUpdates, _categories, this);
        SpecialProductSettingsUpdateCalculationViewModel.Initialize(this);

        CreateSpecialProducts();

        if (!_action.HasValue) return;
            
        // Action values other than UpdateGuid and KB add no rule.
        switch (_action)
        {
            case AddSpecialProductSettingActionEnum.UpdateGuid:
                AddNewSpecialProductWithGuid(_selectedUpdate);
                break;
            case AddSpecialProductSettingActionEnum.KB:
                AddNewSpecialProductWithKB(_selectedUpdate);
                break;
        }
    }

    #region Load/Save
    
    /// <summary>
    /// Empties every list except the updates, which are kept when a caller supplied them. All
    /// requests are started before the single await, so they run concurrently. Reading .Result
    /// after Task.WhenAll does not block because every task has already finished. Each list field
    /// is then replaced by the Data of its result.
    /// </summary>
    public async Task LoadData()
    {
        if (!_updatesInitialized)
        {
            _distinctUpdates.Clear();
        }
        _categories.Clear();
        _specialProducts.Clear();
        _customers.Clear();
        _customerSites.Clear();
        _devices.Clear();

        var tasks = new List<Task>();

        // Stays null when updates were supplied by Initialize. The null check below then skips the
        // update assignment.
        Task<Result<List<AssetManagementWindowsUpdateDTO>>> updatesGetResult = null!;
        if (!_updatesInitialized)
        {
            updatesGetResult = _windowsUpdateService.GetWindowsUpdatesByFilter(new AssetManagementWindowsUpdateFilter());
            tasks.Add(updatesGetResult);
        }
        
        var categoryGetResult = _windowsUpdateService.GetWindowsUpdateCategoriesByFilter(new AssetManagementWindowsUpdateCategoryFilter());
        var specialProductGetResult = _windowsUpdateService.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter());
        var customerGetResult = _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
        var customerSiteGetResult = _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
        var deviceGetResult = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

        tasks.AddMany(categoryGetResult, specialProductGetResult, customerGetResult, customerSiteGetResult, deviceGetResult);
        using (this.Loading(LocalizedStrings.SpecialProductSettingsManagementViewModel_LoadData_Lade_Daten____))
        {
            await Task.WhenAll(tasks);
            if (updatesGetResult != null)
            {
                // DistinctBy keeps the first update for each UpdateGUID. For example, three
                // entries sharing two GUIDs become two updates.
                _distinctUpdates = updatesGetResult.Result.Data.DistinctBy(x => x.UpdateGUID).ToList();
            }

            _categories = categoryGetResult.Result.Data;
            _specialProducts = specialProductGetResult.Result.Data;
            _customers = customerGetResult.Result.Data;
            _customerSites = customerSiteGetResult.Result.Data;
            // Only devices of class Server or Desktop are kept. The device list is the Result
            // inside the response's Data.
            _devices = deviceGetResult.Result.Data.Result.Where(x => x.DeviceClass == AssetManagementDeviceClassType.Server || x.DeviceClass == AssetManagementDeviceClassType.Desktop).ToList();
        }
    }
    
    /// <summary>
    /// Refreshes only the rules, for example after a save. The updates, categories, customers,
    /// sites and devices from LoadData are reused unchanged.
    /// </summary>
    public async Task ReloadSpecialProductData()
    {
        _specialProducts.Clear();
        
        using (this.Loading(LocalizedStrings.SpecialProductSettingsManagementViewModel_LoadData_Lade_Daten____))
        {
            _specialProducts = (await _windowsUpdateService.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter())).Data;
        }
    }
    
    #endregion Load/Save

    #region Special Products

    /// <summary>
    /// AddSorted inserts each model in order of TitleForSpecialProduct. Rules added later through
    /// Add go to the end instead, until the next rebuild.
    /// </summary>
    private void CreateSpecialProducts()
    {
        SpecialProductModels.Clear();

        foreach (var specialProduct in _specialProducts)
        {
            SpecialProductModels.AddSorted(new SpecialProductSettingsManagementModel(specialProduct, _distinctUpdates, _categories, _customers, _customerSites, _devices, this), x => x.SpecialProduct.TitleForSpecialProduct);
        }
    }

    //Add
    private void AddNewSpecialProduct()
    {
        var model = new SpecialProductSettingsManagementModel(_distinctUpdates, _categories, _customers, _customerSites, _devices, this);                
        SpecialProductModels.Add(model);
        SelectedSpecialProductModel = model;
    }

    /// <summary>
    /// Pre-fills a rule that targets one update by GUID. The title filter is off, the update filter
    /// is on, and the general, server and workstation settings are all InstallPatchAsap.
    /// </summary>
    private void AddNewSpecialProductWithGuid(AssetManagementWindowsUpdateDTO newUpdate)
    {
        var model = new SpecialProductSettingsManagementModel(_distinctUpdates, _categories, _customers, _customerSites, _devices, this);
        model.SpecialProduct.IsTitleFilter = false;
        model.SpecialProduct.IsUpdateFilter = true;
        model.SpecialProduct.Settings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        model.SpecialProduct.ServerSettings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        model.SpecialProduct.WorkstationSettings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        model.SpecialProduct.UpdateGUID = newUpdate.UpdateGUID;
        model.SpecialProduct.UpdateName = newUpdate.Title;
        // I3D 0 marks the rule as not yet stored. DeleteSpecialProduct therefore removes it
        // locally without calling the service.
        model.SpecialProduct.I3D = 0;
        model.SpecialProduct.TitleForSpecialProduct = LocalizedStrings.SpecialProductSettingsManagementViewModel_ExceptionRuleForUpdate + newUpdate.Title;
        SpecialProductModels.Add(model);
        SelectedSpecialProductModel = model;
    }

    private void AddNewSpecialProductWithKB(AssetManagementWindowsUpdateDTO newUpdate)
    {
        var model = new SpecialProductSettingsManagementModel(_distinctUpdates, _categories, _customers, _customerSites, _devices, this);
        model.SpecialProduct.IsTitleFilter = false;
        model.SpecialProduct.IsKBFilter = true;
        model.SpecialProduct.Settings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        model.SpecialProduct.ServerSettings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        model.SpecialProduct.WorkstationSettings = WindowsUpdateSpecialProductSettingsEnum.InstallPatchAsap;
        // Uses the first KB article of the update. With no articles, KBArticleGUID is null and the
        // title below is the localized prefix alone, because concatenating null adds nothing.
        model.SpecialProduct.KBArticleGUID = newUpdate.KBArticles.FirstOrDefault()?.KBArticleGUID;
        model.SpecialProduct.I3D = 0;
        model.SpecialProduct.TitleForSpecialProduct = LocalizedStrings.SpecialProductSettingsManagementViewModel_AddNewSpecialProductWithKB_Ausnahmeregel_für_KB_Nummer__ + newUpdate.KBArticles.FirstOrDefault()?.KBArticleGUID;
        SpecialProductModels.Add(model);
        SelectedSpecialProductModel = model;
    }

    //Save
    private bool CanSaveAllSpecialProduct()
    {
        CanSave = true;

        if (!SpecialProductModels.Any())
        {
            CanSave = false;
        }

        foreach (var item in SpecialProductModels)
        {
            // Each rule needs at least one filter value: update GUID, title filter, KB article or
            // category. Alternatively, OptionalUpdates must be true.
            if (item.SpecialProduct.UpdateGUID.IsNullOrEmpty()
                && item.SpecialProduct.TitleFilter.IsNullOrEmpty()
                && item.SpecialProduct.KBArticleGUID.IsNullOrEmpty()
                && item.SpecialProduct.CategoryGUID.IsNullOrEmpty()
                && item.SpecialProduct.OptionalUpdates == false)
            {
                CanSave = false;
            }

            if (item.SpecialProduct.TitleForSpecialProduct.IsNullOrEmpty())
            {
                CanSave = false;
            }

            // A General rule needs a workstation or a server setting. The Customer and
            // CustomerSite cases below also require the matching customer or site id.
            if (item.SpecialProduct.AssignmentKind == SpecialProductAssignmentKind.General)
            {
                if (item.SpecialProduct.WorkstationSettings == null && item.SpecialProduct.ServerSettings == null)
                {
                    CanSave = false;
                }
            }
            if (item.SpecialProduct.AssignmentKind == SpecialProductAssignmentKind.Customer)
            {
                if ((item.SpecialProduct.WorkstationSettings == null
                    && item.SpecialProduct.ServerSettings == null)
                    || item.SpecialProduct.CustomerI3D == null)
                {
                    CanSave = false;
                }
            }
            if (item.SpecialProduct.AssignmentKind == SpecialProductAssignmentKind.CustomerSite)
            {
                if ((item.SpecialProduct.WorkstationSettings == null
                    && item.SpecialProduct.ServerSettings == null)
                    || item.SpecialProduct.CustomerSiteI3D == null)
                {
                    CanSave = false;
                }
            }
            if (item.SpecialProduct.AssignmentKind == SpecialProductAssignmentKind.Category)
            {
                if ((item.SpecialProduct.WorkstationSettings == null
                    && item.SpecialProduct.ServerSettings == null)
                    || item.SpecialProduct.CustomerSiteI3D == null)
                {
                    CanSave = false;
                }
            }
            // A Device rule is checked against the single Settings value and needs a DeviceI3D.
            // Workstation and server settings play no part here.
            if (item.SpecialProduct.AssignmentKind == SpecialProductAssignmentKind.Device)
            {
                if (item.SpecialProduct.Settings == null || item.SpecialProduct.DeviceI3D == null)
                {
                    CanSave = false;
                }
            }
        }

        if (CanSave)
        {
            SaveToolTip = string.Empty;
        }
        else
        {
            // The localized tooltip text gets Environment.NewLine as its format argument.
            SaveToolTip = string.Format(LocalizedStrings.SpecialProductSettingsManagementViewModel_CanSaveAllSpecialProduct_SaveToolTip, Environment.NewLine);
        }
        return CanSave;
    }

    /// <summary>
    /// Every rule in the list is sent in one call, whether or not it changed.
    /// </summary>
    private async Task SaveAllSpecialProducts()
    {
        var savedExceptionList = new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>();

        foreach (var item in SpecialProductModels)
        {
            savedExceptionList.Add(item.SpecialProduct.ToDto());
        }

        using (this.Loading(LocalizedStrings.SpecialProductSettingsManagementViewModel_SaveExceptionRules))
        {
            var result = await _windowsUpdateService.SaveOrUpdateWindowsUpdateSpecialProductSettings(savedExceptionList);
            // On an error the method returns, and the list and selection stay as the user left
            // them.
            if (result.IsError)
            {
                return;
            }
            // The selection is cleared before the rebuild, because CreateSpecialProducts replaces
            // all model objects and the selected one would no longer be in the list.
            SelectedSpecialProductModel = null;
            await ReloadSpecialProductData();
            CreateSpecialProducts();
            IsSettingsWindowVisible = false;
            MessageBox.Show(
                LocalizedStrings.SpecialProductSettingsManagementViewModel_AllExceptionRulesHaveBeenSaved,
                LocalizedStrings.SpecialProductSettingsManagementViewModel_ExceptionRulesSaved,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }

    //Delete
    private bool CanDeleteSpecialProduct()
    {
        return SelectedSpecialProductModel != null;
    }

    private async Task DeleteSpecialProduct()
    {
        using (this.Loading(LocalizedStrings.SpecialProductSettingsManagementViewModel_DeleteExceptionRules))
        {
            // A rule with I3D 0 was never saved, so it is only removed from the list. The
            // command's can-execute check ensures a rule is selected.
            if (SelectedSpecialProductModel.SpecialProduct.I3D > 0)
            {
                var result = await _windowsUpdateService.DeleteWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter()
                {
                    I3Ds = SelectedSpecialProductModel.SpecialProduct.I3D.ObjectToList<int>()
                });
                // On error the rule stays in the list, as it stays on the server.
                if (result.IsError)
                {
                    return;
                }
            }

            // The name is read before the model is removed, for use in the confirmation message.
            var title = _selectedSpecialProductModel.SpecialProduct.UpdateName;
            SpecialProductModels.Remove(SelectedSpecialProductModel);
            // Clears the backing field directly, so the setter's SelectionChange handling and
            // SetUpdates call do not run. The panel is hidden explicitly on the next line instead.
            _selectedSpecialProductModel = null;
            IsSettingsWindowVisible = false;
            MessageBox.Show(
                LocalizedStrings.SpecialProductSettingsManagementViewModel_DeleteUpdateRule + title + LocalizedStrings.SpecialProductSettingsManagementViewModel_WasDelete,
                LocalizedStrings.SpecialProductSettingsManagementViewModel_ExceptionRulesDeleted,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }

    #endregion Special Products

    /// <summary>
    /// Together with LoadingMessage, this satisfies IViewModelWithLoading for the Loading(...)
    /// blocks used in this class.
    /// </summary>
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
