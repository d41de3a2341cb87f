/*
 * Backs the license settings page, where custom license categories and their typed custom
 * properties are listed, added, deactivated and saved. The constructor sets display text, waits on
 * a rights check to decide whether editing is enabled, and fills the data-type choices. The first
 * activation loads categories from the license service, then each category's visible properties
 * from the custom property service, and builds the view-model tree once. AcceptChanges validates
 * every category and property, then saves each category followed by its full property list,
 * gathering failures into one error result instead of stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.LicenseManagement
{
    /// <summary>
    /// ViewModel for managing the License Settings page
    /// </summary>
    public sealed class LicenseSettingViewModel : SettingsPage
    {
        /// <summary>
        /// Message manager
        /// </summary>
        private readonly IMessageManager _messageManager;

        /// <summary>
        /// License management service
        /// </summary>
        private readonly ILicensemanagerService _licenseService;

        /// <summary>
        /// Handles user/account authentication, roles, etc. 
        /// </summary>
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Collection of all categories
        /// </summary>
        private ObservableCollection<LicenseCustomCategoryViewModel> _categories;

        /// <summary>
        /// Selected category
        /// </summary>
        private LicenseCustomCategoryViewModel _selectedCategory;

        /// <summary>
        /// Selected property
        /// </summary>
        private LicenseCustomCategoryPropertyViewModel _selectedProperty;

        /// <summary>
        /// Custom module property service
        /// </summary>
        private readonly IModuleCustomPropertyService _moduleCustomPropertyService;

        /// <summary>
        /// Custom categories loaded from DB
        /// </summary>
        private List<LicenseCustomerCategoryDTO> _categorySearchResult;

        /// <summary>
        /// Custom properties loaded from DB
        /// </summary>
        private List<ModuleCustomPropertyDTO> _propertySearchResult;

        /// <summary>
        /// Contains the information whether the page was loaded already or not.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseSettingViewModel"/> class.
        /// </summary>
        /// <param name="messageManager">Message manager</param>
        public LicenseSettingViewModel(IMessageManager messageManager, ILicensemanagerService licenseService, IAuthenticationHandler authenticationHandler)
            : base(true)
        {
            _messageManager = messageManager;
            _licenseService = licenseService;
            _authenticationHandler = authenticationHandler;
            // Unlike the other services, this one is created here, and both DoLoad and DoSave go
            // through it for property structures.
            _moduleCustomPropertyService = new ModuleCustomPropertyService();
            DisplayName = LocalizedStrings.Lizenzsafe;
            Image = Resources.ResourceLinks.Images.LicneseManager;
            // Created before any activation so CreateNewCategory and CreateCategoryData always
            // have a collection to append to.
            Categories = new ObservableCollection<LicenseCustomCategoryViewModel>();
            // The rights check is asynchronous but a constructor cannot await, so it waits
            // synchronously for the result; the numeric right code is passed as given.
            var fullRights = _authenticationHandler.HasRight(20800083, false, null, false).WaitAndUnwrapException();
            // Editing needs both the right and a build without Features.DalrotiaSmallLicense; either
            // one alone leaves the page read-only.
            IsEnabled = fullRights.IsSuccess && !Features.DalrotiaSmallLicense;
            // Fills PropertyDataTypes during construction, so the list exists before any property
            // editor reads it.
            DoInitialize();
        }

        /// <summary>
        /// Collection of categories
        /// </summary>
        public ObservableCollection<LicenseCustomCategoryViewModel> Categories
        {
            get { return _categories; }
            set { Set(ref _categories, value); }
        }

        /// <summary>
        /// SelectedCategory
        /// </summary>
        public LicenseCustomCategoryViewModel SelectedCategory
        {
            get { return _selectedCategory; }
            set
            {
                Set(ref _selectedCategory, value);
                // The caption text includes the selected category's name, so every change of
                // selection must also announce a change of CategoryPropertyGroupCaption.
                NotifyOfPropertyChange(() => CategoryPropertyGroupCaption);
            }
        }

        /// <summary>
        /// SelectedProperty
        /// </summary>
        public LicenseCustomCategoryPropertyViewModel SelectedProperty
        {
            get { return _selectedProperty; }
            set { Set(ref _selectedProperty, value); }
        }

        /// <summary>
        /// Returns the caption for the property group
        /// </summary>
        public string CategoryPropertyGroupCaption
        {
            get
            {
                // With no selection the caption is the plain properties text; otherwise the prefix
                // resource is joined directly to the name, so a category named Office gives the
                // prefix followed by Office.
                return SelectedCategory == null ?
                                 LocalizedStrings.CustomCategoryColumnSettingsManagementView_Eigenschaften :
                                 LocalizedStrings.
                                     CustomDeviceSettingsViewModel_CategoryPropertyGroupCaption_EigenschaftenFür +
                                     SelectedCategory.Name;
            }
        }

        /// <summary>
        /// Possible property data types
        /// </summary>
        public IList<KeyValuePair<CustomizationDataTypes, string>> PropertyDataTypes { get; private set; }

        /// <summary>
        /// Called when the user logged in
        /// </summary>
        /// <returns>A task</returns>
        public override async Task Initialize()
        {
            // Adds nothing to the base handling; the page data is loaded on activation instead.
            await base.Initialize();
        }

        /// <summary>
        /// Called when the view is loaded
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>A task</returns>
        protected override async Task OnActivateAsync(CancellationToken cancellationToken)
        {
            //If we already loaded the data, we won't load it again.
            if (_isLoaded)
            {
                return;
            }

            // DoLoad fills the two search-result fields that CreateCategoryData reads, so the
            // order matters; CreateCategoryData does nothing while the category result is still
            // null.
            await DoLoad();

            CreateCategoryData();

            // Set after any load attempt, including one that showed an error, so later activations
            // keep the current collections and any unsaved edits rather than reloading.
            _isLoaded = true;
        }

        /// <summary>
        /// Performs the initialization
        /// </summary>
        private void DoInitialize()
        {
            // Pairs each storable data type with its display text; NONE is not offered, and DoSave
            // rejects properties whose type is still NONE.
            PropertyDataTypes = new List<KeyValuePair<CustomizationDataTypes, string>>()
            {
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.INT4,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Ganzzahl),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.DOUBLE,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Nummerisch),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.DATETIME,
                LocalizedStrings.DeploymentRunningJobView_Datum),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.VARCHAR_MAX,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_TextMax4000Zeichen),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.BOOL,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_LogischerTermJaNein),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.IMAGE,
                LocalizedStrings.AddSNMPVendorOrDeviceView_Bild),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.TEXT,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Text),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.ENCRYPTED,
                LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Verschlüsselt)
            };
        }

        /// <summary>
        /// Performs all changes that are required to accept the changes
        /// </summary>
        /// <returns>Operation result</returns>
        public override async Task<Result> AcceptChanges()
        {
            // Saving is the whole acceptance step; its result, including validation errors, goes
            // back to the caller unchanged.
            return await DoSave();
        }

        /// <inheritdoc />
        protected override string[] GetTags()
        {
            return new[]
            {
                LocalizedStrings.LicenseSettingViewModel_GetTags_Lizenzverwaltung,
                LocalizedStrings.Schlüsselverwaltung,
                LocalizedStrings.LicenseSettingViewModel_GetTags_Softwareschlüssel,
                LocalizedStrings.Schlüssel
            };
        }

        /// <summary>
        /// Creates a new category
        /// </summary>
        public void CreateNewCategory()
        {
            // New categories start active with no id set, which DeleteSelectedCategory treats as
            // unsaved and DoSave sends to the service with that id.
            LicenseCustomCategoryViewModel newCategory =
                new LicenseCustomCategoryViewModel(new LicenseCustomerCategoryDTO { IsActive = true });
            Categories.Add(newCategory);
            // Selecting it makes it the target of CreateNewProperty and DeleteSelectedCategory.
            SelectedCategory = newCategory;
        }

        /// <summary>
        /// Deletes the selected category
        /// </summary>
        public void DeleteSelectedCategory()
        {
            // Without a selection the user is told to pick a category and nothing changes.
            if (SelectedCategory == null)
            {
                _messageManager.Show(
                    LocalizedStrings.CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus,
                    LocalizedStrings.CustomDeviceSettingsView_KategorieLöschen, MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }

            //check whether the selected category has been saved or not.
            //if it has not been saved, only remove it from the list.
            //if it has been, just deactivate it.
            if (SelectedCategory.I3D > 0)
            {
                // A deactivated category stays in the list and is saved with IsActive false.
                SelectedCategory.IsActive = false;
            }
            else
            {
                // An unsaved category exists only in this collection, so removing it is enough for
                // DoSave to skip it.
                Categories.Remove(SelectedCategory);
            }
        }

        /// <summary>
        /// Creates a new property
        /// </summary>
        public void CreateNewProperty()
        {
            // Properties always belong to a category, so creation stops with a message when none
            // is selected.
            if (SelectedCategory == null)
            {
                _messageManager.Show(
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus,
                    LocalizedStrings.NeueEigenschaft, MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }

            int sortOrder = 1;
            // Max over nullable sort orders ignores nulls and returns null for an empty list or
            // when all are null, so a category without properties gets sortOrder 1, and one whose
            // highest is 3 gets 4.
            var maxSortOrder = SelectedCategory.Properties.Max(x => x.SortOrder);
            if (maxSortOrder.HasValue)
            {
                sortOrder = maxSortOrder.Value + 1;
            }

            // The new property starts visible with the computed sort order; properties built from
            // loaded data pass true as the second argument instead of false.
            LicenseCustomCategoryPropertyViewModel newProperty = new LicenseCustomCategoryPropertyViewModel(
                new ModuleCustomPropertyDTO { IsVisible = true, SortOrder = sortOrder }, false);
            SelectedCategory.Properties.Add(newProperty);
            SelectedProperty = newProperty;
        }

        /// <summary>
        /// Performs the load operation
        /// </summary>
        /// <returns>A task</returns>
        private async Task DoLoad()
        {
            // An empty request fetches all categories; on an error the user sees the message and
            // both result fields keep their earlier values, which are null on the first load.
            var searchResult =
                await _licenseService.GetCustomLicenseCategories(new GetCustomLicenseCategoriesRequest());
            if (searchResult.IsError)
            {
                _messageManager.Show(searchResult.Message, LocalizedStrings.CustomDeviceSettingsViewModel_DoLoad_Laden,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            _categorySearchResult = searchResult.Data;

            // Reset before the loop so the list holds properties only for the categories just
            // fetched.
            _propertySearchResult = new List<ModuleCustomPropertyDTO>();

            foreach (var category in searchResult.Data)
            {
                // One request per category, awaited in turn, asking for the visible properties
                // whose owner is that category's id.
                var searchPropertyResult = await _moduleCustomPropertyService.GetCustomPropertyStructure(
                    new CustomPropertyFilter
                    {
                        ObjectKind = BradefenObjectKindNumeric.LicenseCustomerCategory,
                        IsVisible = true,
                        ObjectI3D = category.I3D,
                    });
                // Results from all categories go into one flat list; CreateCategoryData later
                // splits it again by ObjectI3D.
                _propertySearchResult.AddRange(searchPropertyResult.Data);
            }
        }

        /// <summary>
        /// Creates the category data
        /// </summary>
        private void CreateCategoryData()
        {
            // Null when DoLoad stopped on an error, in which case the collection stays as it is.
            if (_categorySearchResult == null)
            {
                return;
            }

            foreach (var category in _categorySearchResult)
            {
                var catViewModel = new LicenseCustomCategoryViewModel(category);
                // Categories are appended, not replaced, so running this twice would list them
                // twice; OnActivateAsync prevents that with _isLoaded.
                this.Categories.Add(catViewModel);

                // Matches properties to this category by comparing ObjectI3D with the category's
                // id.
                var properties = _propertySearchResult
                    .Where(x => x.ObjectI3D == category.I3D)
                    .ToList();

                foreach (var property in properties)
                {
                    catViewModel.Properties.Add(new LicenseCustomCategoryPropertyViewModel(property, true));
                }
            }
        }

        /// <summary>
        /// Performs the save change operation
        /// </summary>
        /// <returns>A task</returns>
        private async Task<Result> DoSave()
        {
            // Validation runs over all categories, including deactivated ones, before anything is
            // sent; a blank or whitespace-only name on any category or property rejects the whole
            // save.
            if (this.Categories.Any(f => string.IsNullOrWhiteSpace(f.Name)) ||
                this.Categories.Any(d => d.Properties.Any(ff => string.IsNullOrWhiteSpace(ff.Name))))
            {
                return Result.AsError(LocalizedStrings.LicenseSettingViewModel_DoSave_EsIstMindestensEineKategorieOderEigenschaftOhneNamenVorhanden);
            }

            // Checked only after the names pass, so a save with both problems reports the missing
            // names first.
            if (this.Categories.Any(e => e.Properties.Any(ff => ff.DataType == CustomizationDataTypes.NONE)))
            {
                return Result.AsError(LocalizedStrings.LicenseSettingViewModel_DoSave_Es_ist_mindestens_eine_Eigenschaft_ohne_Datentyp_vorhanden);
            }

            // Collects per-category failures so that one failing category does not stop the rest
            // from being saved.
            var failedCategories = new List<KeyValuePair<LicenseCustomerCategoryDTO, Result>>();

            foreach (var category in this.Categories)
            {
                // A new DTO carries only the id, name, image bytes and active flag of the category
                // to the service.
                LicenseCustomerCategoryDTO categoryToSave = new LicenseCustomerCategoryDTO()
                {
                    I3D = category.I3D,
                    Name = category.Name,
                    Image = ImageHelper.ImageToByte(category.Image),
                    IsActive = category.IsActive
                };

                // A new category is sent with its current id, and the service result supplies the
                // id used for its properties.
                var saveCategoryResult = await _licenseService.SaveLicenseCategory(categoryToSave);

                if (saveCategoryResult.IsError)
                {
                    failedCategories.Add(
                        new KeyValuePair<LicenseCustomerCategoryDTO, Result>(categoryToSave, saveCategoryResult));
                    // When the category itself fails, its properties are not sent at all.
                    continue;
                }

                List<ModuleCustomPropertyDTO> properties = new List<ModuleCustomPropertyDTO>();

                // Copied back so that an entry recorded after a property failure carries the id
                // the service returned.
                categoryToSave.I3D = saveCategoryResult.Data.I3D;

                foreach (var property in category.Properties)
                {
                    // Each property is copied field by field; its owner id comes from the property
                    // view model, while the request below uses the saved category id.
                    var propertyToSave = new Bradefen.Data.WebServices.Administration.Customization.ModuleCustomPropertyDTO()
                    {
                        I3D = property.I3D,
                        Name = property.Name,
                        DataType = property.DataType,
                        Category = property.Category,
                        ObjectI3D = property.LicenseCustomCategoryI3D,
                        ObjectKind = property.ObjectKind,
                        IsVisible = property.IsVisible,
                        SortOrder = property.SortOrder
                    };

                    properties.Add(propertyToSave);
                }

                // The whole property list of the category goes out in one request, even when the
                // list is empty.
                var savePropertyResult = await _moduleCustomPropertyService.SaveCustomPropertyStructure(
                    new Bradefen.Host.RestRequests.SaveCustomPropertyStructureRequest
                    {
                        CustomProperties = properties.ToArray(),
                        ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.LicenseCustomerCategory,
                        ObjectI3D = saveCategoryResult.Data.I3D,
                    });

                if (savePropertyResult.IsError)
                {
                    failedCategories.Add(new KeyValuePair<LicenseCustomerCategoryDTO, Result>(categoryToSave,
                        savePropertyResult));
                    continue;
                }
            }

            // All failures become one error message: a header line, then for each failed category
            // its name, the separator resource and the service message, in the order the failures
            // occurred.
            if (failedCategories.Any())
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(LocalizedStrings.FolgendeKategorienKonntenNichtGespeichertWerden);
                foreach (var failedCategory in failedCategories)
                {
                    stringBuilder.Append(failedCategory.Key.Name +
                                         LocalizedStrings.LicenseSettingViewModel_DoLoad_Meldung +
                                         failedCategory.Value.Message);
                }

                return Result.AsError(stringBuilder.ToString());
            }

            // Reached only when validation passed and every category and its properties were
            // saved.
            return Result.AsSuccess();
        }
    }
}
