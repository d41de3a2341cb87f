/*
 * Loads customers, customer sites, devices, distinct Windows updates, update categories and stored
 * exception rules together, then wraps each stored rule in an ExceptionRuleModel that gets its own
 * copies of those lookup lists. The Load methods share the _loaded lists and the _errorMessages
 * list, and LoadData reports every failure in one dialog once all of them have finished. Rules can
 * be added, edited through update or category selection dialogs, deleted at once through the
 * service, or saved in a batch. Saving sends only changed rules and then runs a full reload.
 * Loading must finish before the rule list is built, because the models copy the lookup lists when
 * they are created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules.Dialogs;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules
{
    /// <summary>
    /// The base call passes the localized window title and a window size of 1300x800 with a minimum
    /// of 1300x500.
    /// </summary>
    public class ExceptionRuleManagementViewModel : RiverViewModel<ExceptionRuleManagementViewModelInitParams>
    {
        private readonly IAssetManagementWindowsUpdateService _assetManagementWindowsUpdateService;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IWindowsUpdateService _windowsUpdateService;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementServerService _assetManagementServerService;
        /// <summary>
        /// Each Load method appends a localized message here when it fails. LoadData shows them
        /// all, joined by newlines, and then clears the list.
        /// </summary>
        private List<string> _errorMessages;
        /// <summary>
        /// The loaded lists are replaced on a successful load and cleared by ReloadData. After a
        /// failed load they stay empty, so the models receive empty lookups instead of null.
        /// </summary>
        private List<CustomerPreviewDTO> _loadedCustomers;
        private List<CustomerSiteDTO> _loadedCustomerSites;
        private List<AssetManagementDeviceDTO> _loadedDevices;
        private List<WindowsUpdateDeviceDTO> _loadedUpdates;
        private List<WindowsUpdateCategoryDTO> _loadedCategories;
        private List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> _loadedExceptionRules;
        private ObservableCollection<ExceptionRuleModel> _exceptionRules;
        private ExceptionRuleModel _selectedExceptionRule;
        private ObservableCollection<WindowsUpdateSpecialProductSettingsEnum> _settings;

        public ExceptionRuleManagementViewModel(IMessageManager messageManager, IWindowManager windowManager, IWindowsUpdateService windowsUpdateService, ICustomerService customerService, ICustomerSiteService customerSiteService,
                                                IAssetManagementServerService assetManagementServerService, IAssetManagementWindowsUpdateService assetManagementWindowsUpdateService)
            : base(
                   messageManager, LocalizedStrings.ExceptionRuleManagementViewModel_ExceptionRuleManagementViewModel_Ausnahmeregeln, WindowSettings.WithSize(1300, 800, 1300, 500), true)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            _assetManagementWindowsUpdateService = assetManagementWindowsUpdateService;
            _windowsUpdateService = windowsUpdateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _assetManagementServerService = assetManagementServerService;

            // The lists must exist before DoInitialize runs, because CreateExceptionRuleList and
            // the ExceptionRuleModel constructors read them even when a load fails.
            InitLists();
        }

        private void InitLists()
        {
            _loadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            _loadedDevices = new List<AssetManagementDeviceDTO>();
            _loadedUpdates = new List<WindowsUpdateDeviceDTO>();
            _loadedCategories = new List<WindowsUpdateCategoryDTO>();
            _loadedExceptionRules = new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>();
            _errorMessages = new List<string>();
            ExceptionRules = new ObservableCollection<ExceptionRuleModel>();
            Settings = new ObservableCollection<WindowsUpdateSpecialProductSettingsEnum>();

            // Enum.GetValues returns the members ordered by underlying value, so the options keep
            // that order.
            var values = Enum.GetValues(typeof(WindowsUpdateSpecialProductSettingsEnum)).Cast<WindowsUpdateSpecialProductSettingsEnum>().ToList();

            foreach (var setting in values)
            {
                // NotInstalledCategoryName is left out of the selectable settings. Every other
                // enum member is offered.
                if (setting != WindowsUpdateSpecialProductSettingsEnum.NotInstalledCategoryName)
                {
                    Settings.Add(setting);
                }
            }
        }

        public override void InitCommands()
        {
            base.InitCommands();
            AddCommand = new DelegateCommand(AddNewExceptionRule);
            ReloadCommand = new AsyncCommand(ReloadData);
            // Delete can only run while a rule is selected, which matches DeleteExceptionRule
            // using SelectedExceptionRule without a null check.
            DeleteCommand = new AsyncCommand(DeleteExceptionRule, CanDeleteExceptionRule);
            SelectUpdateIdFromListCommand = new AsyncCommand(SelectUpdateIdFromList);
            SelectCategoryIdFromListCommand = new AsyncCommand(SelectCategoryIdFromList);
        }

        public ObservableCollection<ExceptionRuleModel> ExceptionRules
        {
            get { return _exceptionRules; }
            set { Set(ref _exceptionRules, value); }
        }

        public ExceptionRuleModel SelectedExceptionRule
        {
            get { return _selectedExceptionRule; }
            set { Set(ref _selectedExceptionRule, value); }
        }

        public ObservableCollection<WindowsUpdateSpecialProductSettingsEnum> Settings
        {
            get { return _settings; }
            set { Set(ref _settings, value); }
        }

        public ICommand ReloadCommand { get; set; }

        public ICommand AddCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand SelectUpdateIdFromListCommand { get; set; }

        public ICommand SelectCategoryIdFromListCommand { get; set; }

        /// <summary>
        /// Without init parameters, the window only shows the stored rules.
        /// </summary>
        protected override async Task DoInitialize()
        {
            await LoadData();
            CreateExceptionRuleList();
        }

        protected override async Task DoInitialize(ExceptionRuleManagementViewModelInitParams param)
        {
            await LoadData();
            CreateExceptionRuleList();
            // The rule built from the parameters is added after the stored rules, so it ends up
            // last and selected.
            AddExceptionRuleFromInit(param);
        }

        private void AddExceptionRuleFromInit(ExceptionRuleManagementViewModelInitParams param)
        {
            // ToList hands the model new list instances. ReloadData later clears the _loaded lists
            // in place, and the lists already held by models are not emptied by that.
            var exceptionRule = new ExceptionRuleModel(_loadedCustomers.ToList(), _loadedCustomerSites.ToList(), _loadedDevices.ToList(), _loadedUpdates.ToList(), _loadedCategories.ToList());
            // Only Update and KbArticle are handled. Any other kind leaves FilterKind at whatever
            // the model sets, while the name is still assigned below.
            switch (param.ExceptionRuleKind)
            {
                case ExceptionRuleKind.Update:
                    exceptionRule.FilterKind = ExceptionRuleKind.Update;
                    exceptionRule.UpdateId = param.UpdateId;
                    // The title is only filled in when the update is among the loaded updates. If
                    // LoadUpdates failed, the list is empty, so UpdateId is set and UpdateName
                    // stays unset.
                    var update = _loadedUpdates.FirstOrDefault(x => x.Update.UpdateID == param.UpdateId);
                    if (update != null)
                    {
                        exceptionRule.UpdateName = update.Update.Title;
                    }
                    break;
                case ExceptionRuleKind.KbArticle:
                    exceptionRule.FilterKind = ExceptionRuleKind.KbArticle;
                    exceptionRule.KbNumber = param.KbArticleId;
                    break;
            }

            // The name is the localized prefix followed by the title in double quotes. For
            // example, a Title of Cumulative Update yields the prefix and then "Cumulative
            // Update".
            exceptionRule.Name = LocalizedStrings.ExceptionRuleManagementViewModel_AddExceptionRuleFromInit_Neue_Ausnahmeregel_fuer + "\"" + param.Title + "\"";

            // Add appends the rule at the end instead of sorting it by name like
            // CreateExceptionRuleList does.
            ExceptionRules.Add(exceptionRule);
            SelectedExceptionRule = exceptionRule;
        }

        private void CreateExceptionRuleList()
        {
            if (!_loadedExceptionRules.Any())
            {
                return;
            }

            foreach (var exceptionRule in _loadedExceptionRules)
            {
                // AddSorted keys on Name, so the stored rules appear in name order. Each model
                // gets fresh copies of the lookup lists.
                ExceptionRules.AddSorted(new ExceptionRuleModel(exceptionRule, _loadedCustomers.ToList(), _loadedCustomerSites.ToList(), _loadedDevices.ToList(), _loadedUpdates.ToList(), _loadedCategories.ToList()), f => f.Name);
            }
        }

        private async Task LoadData()
        {
            // IsLoading is set through the helper for the length of the using block, covering all
            // loads and the error dialog.
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // All six loads start before any is awaited. A failing load does not cancel the
                // others; it only adds a message and leaves its list unchanged.
                await Task.WhenAll(LoadCustomers(), LoadCustomerSites(), LoadDevices(), LoadUpdates(), LoadCategories(), LoadExceptionRules());

                if (_errorMessages.Any())
                {
                    MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
                    // Clearing the list keeps the next reload from showing messages from this one
                    // again.
                    _errorMessages.Clear();
                }
            }
        }

        private async Task LoadCustomers()
        {
            // An empty search string is passed as the search term for customers.
            var loadCustomers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

            if (loadCustomers.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadCustomers_Es_ist_ein_Fehler_beim_Laden_der_Kunden_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadCustomers: {1}", GetType(), loadCustomers.Message), loadCustomers.Exception);
            }
            else
            {
                _loadedCustomers = loadCustomers.Data.ToList();
            }
        }

        private async Task LoadCustomerSites()
        {
            var loadCustomerSites = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());

            if (loadCustomerSites.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadCustomerSites_Es_ist_ein_Fehler_beim_Laden_der_Standorte_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadCustomerSites: {1}", GetType(), loadCustomerSites.Message), loadCustomerSites.Exception);
            }
            else
            {
                _loadedCustomerSites = loadCustomerSites.Data;
            }
        }

        private async Task LoadDevices()
        {
            var loadAssetManagementDevices = await _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

            if (loadAssetManagementDevices.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadDevices: {1}", GetType(), loadAssetManagementDevices.Message), loadAssetManagementDevices.Exception);
            }
            else
            {
                // The device result is wrapped one level deeper, in Data.Result, unlike the other
                // services.
                _loadedDevices = loadAssetManagementDevices.Data.Result.ToList();
            }
        }

        private async Task LoadUpdates()
        {
            var loadUpdates = await _windowsUpdateService.GetDistinctWindowsUpdates();

            if (loadUpdates.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadUpdates_Es_ist_ein_Fehler_beim_Laden_der_Updates_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadUpdates: {1}", GetType(), loadUpdates.Message), loadUpdates.Exception);
            }
            else
            {
                _loadedUpdates = loadUpdates.Data;
            }
        }

        private async Task LoadCategories()
        {
            var loadCategories = await _windowsUpdateService.GetWindowsCategoriesByFilter(new WindowsUpdateCategoryFilter());

            if (loadCategories.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadCategories_Es_ist_ein_Fehler_beim_Laden_der_Updatekategorien_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadCategories: {1}", GetType(), loadCategories.Message), loadCategories.Exception);
            }
            else
            {
                _loadedCategories = loadCategories.Data;
            }
        }

        private async Task LoadExceptionRules()
        {
            var loadExceptionRules = await _assetManagementWindowsUpdateService.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter());

            if (loadExceptionRules.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadExceptionRules_Es_ist_ein_Fehler_beim_Laden_der_Ausnahmeregeln_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - LoadExceptionRules: {1}", GetType(), loadExceptionRules.Message), loadExceptionRules.Exception);
            }
            else
            {
                _loadedExceptionRules = loadExceptionRules.Data;
            }
        }

        private async Task ReloadData()
        {
            // LoadingText is set before the using block. LoadData sets IsLoading again through its
            // own nested helper.
            LoadingText = LocalizedStrings.ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____;
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // The visible rules and the selection are dropped first, so no rule built from the
                // old lookups stays visible. Unsaved edits are discarded here.
                ExceptionRules.Clear();
                SelectedExceptionRule = null;
                // The lists are cleared in place. Any load that fails below leaves its list empty
                // instead of keeping stale data.
                _loadedCustomers.Clear();
                _loadedCustomerSites.Clear();
                _loadedDevices.Clear();
                _loadedUpdates.Clear();
                _loadedCategories.Clear();
                _loadedExceptionRules.Clear();

                await LoadData();
                // The list is rebuilt only after every load has finished, so the new models copy
                // the reloaded lookups.
                CreateExceptionRuleList();
            }
        }

        private void AddNewExceptionRule()
        {
            var exceptionRule = new ExceptionRuleModel(_loadedCustomers.ToList(), _loadedCustomerSites.ToList(), _loadedDevices.ToList(), _loadedUpdates.ToList(), _loadedCategories.ToList());
            ExceptionRules.Add(exceptionRule);
            SelectedExceptionRule = exceptionRule;
        }

        protected override async Task Save()
        {
            // Saving is blocked while any rule reports HasError. Nothing is sent in that case, not
            // even rules without errors.
            if (ExceptionRules.Any(x => x.HasError))
            {
                _messageManager.Show(LocalizedStrings.ExceptionRuleManagementViewModel_Save_Bitte_beheben_Sie_vor_dem_Speichern_die_ungeloesten_Konflikte, LocalizedStrings.ExceptionRuleManagementViewModel_Save_Konflikte, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Only rules with HasChanges are sent, in one call. With no changed rules, Save
            // returns without contacting the service.
            var changedExceptionRules = ExceptionRules.Where(x => x.HasChanges).ToList();
            if (!changedExceptionRules.Any())
            {
                return;
            }

            var saveResult = await _assetManagementWindowsUpdateService
                                   .SaveOrUpdateWindowsUpdateSpecialProductSettings(changedExceptionRules.Select(x => x.ToDto()).ToList());

            // After a failed save, nothing is reloaded, so the edits stay in the list.
            if (saveResult.IsError)
            {
                MessageManager.ShowError(LocalizedStrings.ExceptionRuleManagementViewModel_LoadExceptionRules_Es_ist_ein_Fehler_beim_Laden_der_Ausnahmeregeln_aufgetreten_, "Save");
                DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - Save: {1}", GetType(), saveResult.Message), saveResult.Exception);

                return;
            }

            // A successful save reloads everything, so the list shows the stored state of the
            // rules returned by the service.
            await ReloadData();
        }

        /// <summary>
        /// Feeds the CanExecute of DeleteCommand.
        /// </summary>
        private bool CanDeleteExceptionRule()
        {
            return SelectedExceptionRule != null;
        }

        private async Task DeleteExceptionRule()
        {
            // Anything other than Yes in the confirmation aborts the delete.
            if (_messageManager.Show(LocalizedStrings.DeleteExceptionRule + "?", LocalizedStrings.AgentConfigurationViewModel_DeleteData_Löschen, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            LoadingText = LocalizedStrings.ExceptionRuleManagementViewModel_DeleteExceptionRule_Lösche_Ausnahmeregel____;
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // Only a rule with a positive I3D is deleted through the service, using a filter
                // with that single I3D. A rule with no positive I3D is only removed from the list.
                if (SelectedExceptionRule.I3D > 0)
                {
                    // This deletion takes effect at once on the service, independently of Save.
                    // Other pending edits are not saved by it.
                    var deleteResult = await _assetManagementWindowsUpdateService.DeleteWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter { I3Ds = SelectedExceptionRule.I3D.ObjectToList() });

                    if (deleteResult.IsError)
                    {
                        MessageManager.ShowError(deleteResult.Message, LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
                        DocuBoardLogging.DocuBoardUiLogger.Error(String.Format("{0} - DeleteExceptionRule: {1}", GetType(), deleteResult.Message), deleteResult.Exception);

                        // If the service delete fails, the rule stays in the list and stays
                        // selected.
                        return;
                    }
                }

                // The name is read before the selection is cleared, because the success message
                // below needs it.
                var deltedRuleName = SelectedExceptionRule.Name;

                ExceptionRules.Remove(SelectedExceptionRule);
                SelectedExceptionRule = null;

                MessageManager.Show(string.Format(LocalizedStrings.ExceptionRuleManagementViewModel_DeleteExceptionRule_Die_Ausnahmeregel__0__wurde_erfolgreich_gelöscht_, deltedRuleName), LocalizedStrings.SpecialProductSettingsManagementViewModel_ExceptionRulesDeleted);
            }
        }

        /// <summary>
        /// Opens a fixed-size 800x550 dialog listing the loaded updates and copies the chosen
        /// update to the selected rule.
        /// </summary>
        private async Task SelectUpdateIdFromList()
        {
            var viewModel = IoC.Get<ExceptionRuleUpdateSelectionViewModel>();
            var settings = WindowSettings.WithSize(800, 550, 800, 550).NoResize();
            viewModel.Initialize(_loadedUpdates);

            var dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: settings);
            // GetValueOrDefault treats a null dialog result like false, so closing the dialog
            // without confirming changes nothing.
            if (!dialogResult.GetValueOrDefault())
            {
                return;
            }

            // The title and the UpdateID both come from the same dialog selection, so name and id
            // stay consistent.
            SelectedExceptionRule.UpdateName = viewModel.SelectedUpdate.Title;
            SelectedExceptionRule.UpdateId = viewModel.SelectedUpdate.UpdateID;
        }

        /// <summary>
        /// Works like SelectUpdateIdFromList, but over the loaded categories, and copies the
        /// category name and CategoryGUID.
        /// </summary>
        private async Task SelectCategoryIdFromList()
        {
            var viewModel = IoC.Get<ExceptionRuleCategorySelectionViewModel>();
            var settings = WindowSettings.WithSize(800, 550, 800, 550).NoResize();
            viewModel.Initialize(_loadedCategories);

            var dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: settings);
            // A null or false result means the dialog was cancelled, and the selected rule is not
            // changed.
            if (!dialogResult.GetValueOrDefault())
            {
                return;
            }

            SelectedExceptionRule.CategoryName = viewModel.SelectedCategory.Name;
            SelectedExceptionRule.CategoryId = viewModel.SelectedCategory.CategoryGUID;
        }
    }
}
