/*
 * Loads Windows update categories from the service, wraps each DTO in an editable model bound to
 * the view, and writes back only the edited ones. Initialization and reload both fetch the DTO
 * list into _loadedCategories first and then rebuild Categories from it, so the fetch must finish
 * before models are generated. Saving sends all changed models as DTOs in one call and, on
 * success, reloads everything so the view reflects what the service returns. Failures are shown to
 * the user and logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using static DocuBoard.Logging.DocuBoardLogging;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Categories
{
    public class WindowsUpdateCategoryManagementViewModel : RiverViewModel
    {
        private readonly IWindowsUpdateService _windowsUpdateService;
        private WindowsUpdateCategoryModel _selectedCategory;
        /// <summary>
        /// Raw DTOs from the last successful fetch. It starts as an empty list, so
        /// GenerateCategories adds nothing if the first load fails.
        /// </summary>
        private List<WindowsUpdateCategoryDTO> _loadedCategories;
        private ObservableCollection<WindowsUpdateCategoryModel> _categories;
        private ObservableCollection<WindowsUpdateSeverity> _severities;

        /// <summary>
        /// Passes the localized categories title and fixed window size settings to the base. No
        /// data is fetched here; loading waits for DoInitialize.
        /// </summary>
        public WindowsUpdateCategoryManagementViewModel(IMessageManager messageManager, IWindowsUpdateService windowsUpdateService) : base(
            messageManager, $"{LocalizedStrings.ApprovalPolicySettingsView_Kategorien}",
            WindowSettings.WithSize(850, 740, 850, 740))
        {
            _windowsUpdateService = windowsUpdateService;
            InitializeLists();
        }

        private void InitializeLists()
        {
            _loadedCategories = new List<WindowsUpdateCategoryDTO>();
            Categories = new ObservableCollection<WindowsUpdateCategoryModel>();
            // Offers every defined WindowsUpdateSeverity value as a choice for the view.
            Severities = Enum.GetValues(typeof(WindowsUpdateSeverity)).Cast<WindowsUpdateSeverity>().ToObservableCollection();
        }

        public ObservableCollection<WindowsUpdateCategoryModel> Categories
        {
            get => _categories;
            set => Set(ref _categories, value);
        }

        public WindowsUpdateCategoryModel SelectedCategory
        {
            get => _selectedCategory;
            set => Set(ref _selectedCategory, value);
        }

        public ObservableCollection<WindowsUpdateSeverity> Severities

        {
            get => _severities;
            set => Set(ref _severities, value);
        }

        public ICommand ReloadCommand { get; set; }


        /// <summary>
        /// GenerateCategories reads _loadedCategories, so it has to wait for LoadCategories to
        /// finish.
        /// </summary>
        protected override async Task DoInitialize()
        {
            await LoadCategories();
            GenerateCategories();
        }

        /// <summary>
        /// Fetches categories with an empty filter. On failure it shows a message, logs the type
        /// name and error text with the exception, and leaves _loadedCategories as it was.
        /// </summary>
        private async Task LoadCategories()
        {
            Result<List<WindowsUpdateCategoryDTO>> categoriesResult =
                await _windowsUpdateService.GetWindowsCategoriesByFilter(new WindowsUpdateCategoryFilter());

            if (categoriesResult.IsError)
            {
                MessageManager.ShowError(LocalizedStrings.WindowsUpdateCategoryManagementViewModel_LoadCategories_Beim_Laden_der_Kategorien_ist_ein_Fehler_aufgetreten_);
                DocuBoardUiLogger.Error(
                    $"{GetType()}{Environment.NewLine}{categoriesResult.Message}",
                    categoriesResult.Exception);
                return;
            }

            _loadedCategories = categoriesResult.Data;
        }

        /// <summary>
        /// Appends one model per loaded DTO without clearing Categories first. Any caller after the
        /// first load must clear it, as ReloadData does. A null or empty list adds nothing.
        /// </summary>
        private void GenerateCategories()
        {
            if (!_loadedCategories.EmptyIfNull().Any())
            {
                return;
            }
            
            foreach (WindowsUpdateCategoryDTO loadedCategory in _loadedCategories)
            {
                Categories.Add(new WindowsUpdateCategoryModel(loadedCategory));
            }
        }

        /// <summary>
        /// Both lists are cleared before fetching. If the fetch then fails, the view is left with
        /// no categories rather than stale ones.
        /// </summary>
        private async Task ReloadData()
        {
            _loadedCategories.Clear();
            Categories.Clear();
            await LoadCategories();
            GenerateCategories();
        }

        /// <summary>
        /// For example, with three categories of which one has HasChanges set, only that one is
        /// converted by ToDto and sent. With no changes there is no service call and no message.
        /// </summary>
        protected override async Task Save()
        {
            // Save only if there are changes
            List<WindowsUpdateCategoryModel> changedCategories = Categories
                .Where(x => x.HasChanges)
                .ToList();

            if (!changedCategories.EmptyIfNull().Any())
            {
                return;
            }

            Result<List<WindowsUpdateCategoryDTO>> saveResults =
                await _windowsUpdateService.SaveOrUpdateWindowsUpdateCategories(
                    changedCategories.Select(x => x.ToDto()).ToList());
            // On failure nothing is reloaded, so the user's edits stay in the models and can be
            // saved again.
            if (saveResults.IsError)
            {
                MessageManager.ShowError(LocalizedStrings.WindowsUpdateCategoryManagementViewModel_Save_Beim_Speichern_der_Kategorien_ist_ein_Fehler_aufgetreten_);
                DocuBoardUiLogger.Error(
                    $"{GetType()}{Environment.NewLine}{saveResults.Message}",
                    saveResults.Exception);
                return;
            }

            MessageManager.Show(LocalizedStrings.WindowsUpdateCategoryManagementViewModel_Save_Kategorien_wurden_erfolgreich_gespeichert_, LocalizedStrings.WindowsUpdateCategoryManagementViewModel_Save_Kategorien_gespeichert);
            // Replaces the edited models with new ones built from freshly loaded DTOs.
            await ReloadData();
        }
    }
}
