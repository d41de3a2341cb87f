/*
 * Settings page for user-defined inventory device categories and the custom properties attached to
 * each. The constructor decides access once, from a user right and a licence feature flag, and
 * fixes the data types a property may use. Initialize loads the categories through the custom
 * device service, then loads each category's property structure in turn through the module custom
 * property service, filling Categories on the UI dispatcher. All edits stay in memory on
 * Categories and their properties until AcceptChanges validates them. It then saves each category
 * followed by its properties and gathers any failures into a single error result.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.Monitoring.Inventories;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Setup;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Host.RestRequests;

namespace DocuBoard.WPF.Views.Settings.CustomDevices
{
    public sealed class CustomDeviceSettingsViewModel : SettingsPage
    {
        private ObservableCollection<CustomDeviceCategoryViewModel> _categories;
        private CustomDeviceCategoryViewModel _selectedCategory;
        private readonly IMessageManager _messageManager;
        private CustomDeviceCategoryPropertyViewModel _selectedProperty;
        private readonly IAssetManagementCustomDeviceService _customDeviceService;
        private readonly IModuleCustomPropertyService _moduleCustomPropertyService;
        private readonly Setup.IAuthenticationHandler _authenticationHandler;

        public CustomDeviceSettingsViewModel(IMessageManager messageManager, IAssetManagementCustomDeviceService customDeviceService, IModuleCustomPropertyService moduleCustomPropertyService, Setup.IAuthenticationHandler authenticationHandler) : base(true)
        {
            DisplayName = LocalizedStrings.CustomDeviceSettingsViewModel_CustomDeviceSettingsViewModel_EigenesInventar;
            Image = new BitmapImage(ResourceLinks.OwnInventar);
            _messageManager = messageManager;
            _customDeviceService = customDeviceService;
            _moduleCustomPropertyService = moduleCustomPropertyService;
            _authenticationHandler = authenticationHandler;
            // The right is checked synchronously by blocking on the async call; the page is
            // enabled only when that check succeeds and the small licence feature is off.
            IsEnabled = _authenticationHandler.HasRight(Rights.SettingsCustomDevices, false).WaitAndUnwrapException().IsSuccess && !Features.DalrotiaSmallLicense;
            DoInitialize();
        }

        private void DoInitialize()
        {
            // Pairs each selectable data type with its localized label for the view.
            // CustomizationDataTypes.None is not offered, which matches DoSave rejecting any
            // property still set to None.
            PropertyDataTypes = new List<KeyValuePair<CustomizationDataTypes, string>>
            {
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.Number,
                    LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Ganzzahl),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.Decimal,
                    LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Nummerisch),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.DateTime,
                    LocalizedStrings.DeploymentRunningJobView_Datum),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.Text,
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DoInitialize_TextMax4000Zeichen),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.BooleanMultipleChoice,
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DoInitialize_LogischerTermJaNein),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.Image,
                    LocalizedStrings.AddSNMPVendorOrDeviceView_Bild),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.UniformText,
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DoInitialize_Text),
                new KeyValuePair<CustomizationDataTypes, string>(CustomizationDataTypes.Encrypted,
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DoInitialize_Verschlüsselt)
            };
            // Starts empty; DoLoad appends the loaded categories to this same collection instead
            // of replacing it.
            Categories = new ObservableCollection<CustomDeviceCategoryViewModel>();
        }

        public ObservableCollection<CustomDeviceCategoryViewModel> Categories
        {
            get => _categories;
            set
            {
                if (Equals(value, _categories))
                {
                    return;
                }

                _categories = value;
                NotifyOfPropertyChange(() => Categories);
            }
        }

        public CustomDeviceCategoryViewModel SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if (Equals(value, _selectedCategory))
                {
                    return;
                }

                // The Name listener moves to the newly selected category, so only renames of the
                // selected category refresh CategoryPropertyGroupCaption.
                if (_selectedCategory != null)
                {
                    _selectedCategory.PropertyChanged -= CategoryChangeListener;
                }

                _selectedCategory = value;

                if (_selectedCategory != null)
                {
                    _selectedCategory.PropertyChanged += CategoryChangeListener;
                }

                NotifyOfPropertyChange(() => SelectedCategory);
                // The caption depends on the selection, so it is announced on every change of
                // SelectedCategory.
                NotifyOfPropertyChange(() => CategoryPropertyGroupCaption);
            }
        }

        public void CreateNewCategory()
        {
            // New categories start active and without an id set; they receive one from the server
            // when DoSave stores them.
            CustomDeviceCategoryViewModel newCat = new CustomDeviceCategoryViewModel(new AssetManagementCustomDeviceCategoryDTO()
            {
                IsActive = true
            });
            Categories.Add(newCat);
            SelectedCategory = newCat;
        }

        public void DeleteSelectedCategory()
        {
            // Deleting needs a selection; without one the user gets a warning and nothing changes.
            if (SelectedCategory == null)
            {
                _messageManager.Show(
                    LocalizedStrings.CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus,
                    LocalizedStrings.CustomDeviceSettingsView_KategorieLöschen, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }

            // A stored category, one with a positive I3D, is only deactivated and stays in
            // Categories, so DoSave still sends it with IsActive false. A category that was never
            // stored is simply removed and is never sent.
            if (SelectedCategory.I3D > 0)
            {
                SelectedCategory.IsActive = false;
            }
            else
            {
                Categories.Remove(SelectedCategory);
            }
        }

        private void CategoryChangeListener(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CustomDeviceCategoryViewModel.Name))
            {
                NotifyOfPropertyChange(() => CategoryPropertyGroupCaption);
            }
        }

        public string CategoryPropertyGroupCaption
        {
            get
            {
                // Example: with a selected category named Printers, the caption is the localized
                // prefix followed directly by Printers, because no separator is added here.
                if (SelectedCategory != null)
                {
                    return LocalizedStrings
                               .CustomDeviceSettingsViewModel_CategoryPropertyGroupCaption_EigenschaftenFür +
                           SelectedCategory.Name;
                }
                else
                {
                    return LocalizedStrings
                        .CustomCategoryColumnSettingsManagementView_Eigenschaften;
                }
            }
        }

        public CustomDeviceCategoryPropertyViewModel SelectedProperty
        {
            get => _selectedProperty;
            set
            {
                if (Equals(value, _selectedProperty))
                {
                    return;
                }

                _selectedProperty = value;
                NotifyOfPropertyChange(() => SelectedProperty);
            }
        }

        public IList<KeyValuePair<CustomizationDataTypes, string>> PropertyDataTypes { get; private set; }

        public void CreateNewProperty()
        {
            // A property can only be added to a selected category; otherwise the user gets a
            // warning and nothing is created.
            if (SelectedCategory == null)
            {
                _messageManager.Show(
                    LocalizedStrings.CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus,
                    LocalizedStrings.NeueEigenschaft, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // New properties are sorted after the current last one. Max over nullable sort orders
            // ignores nulls and returns null for an empty list or an all-null one, which leaves
            // the index at 1; with sort orders 2 and 5 the new property gets 6.
            int newIndex = 1;
            int? existing = SelectedCategory.Properties.Max(x => x.SortOrder);

            if (existing != null)
            {
                newIndex = (int)existing + 1;
            }

            // The property starts visible with DataType None, so DoSave refuses to save until a
            // real type is chosen. ObjectI3D takes the category's current id, and DoSave
            // overwrites it after the category itself is saved.
            ModuleCustomPropertyDTO newProp = new ModuleCustomPropertyDTO()
            {
                IsVisible = true, DataType = CustomizationDataTypes.None,
                ObjectI3D = SelectedCategory.I3D, ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomDeviceCategory,
                SortOrder = newIndex
            };

            // New properties are wrapped with false, while properties loaded in DoLoad are wrapped
            // with true.
            CustomDeviceCategoryPropertyViewModel newPropModel = new CustomDeviceCategoryPropertyViewModel(newProp, false);

            SelectedCategory.Properties.Add(newPropModel);

            SelectedProperty = newPropModel;
        }

        public override async Task<Result> AcceptChanges()
        {
            // The page's accept path simply runs DoSave and hands its result, success or combined
            // error, back to the caller.
            Result result = await DoSave();
            return result;
        }

        /// <summary>
        /// Localized keywords for this page covering properties, categories, data types, custom and
        /// inventory.
        /// </summary>
        protected override string[] GetTags()
        {
            return new[]
            {
                LocalizedStrings
                    .CustomCategoryColumnSettingsManagementView_Eigenschaften,
                LocalizedStrings.ApprovalPolicySettingsView_Kategorien,
                LocalizedStrings
                    .CustomDeviceSettingsViewModel_GetTags_Datentypen,
                LocalizedStrings.CustomCategoryColumnSettingsView_Datentyp,
                LocalizedStrings.CustomDeviceSettingsViewModel_GetTags_Eigenschaft,
                LocalizedStrings.DeviceUpdateSettingsView_Kategorie,
                LocalizedStrings.DalrotiaConfigurationViewModel_SetDefaultConfiguration_Benutzerdefiniert,
                LocalizedStrings.CustomDeviceSettingsViewModel_GetTags_Inventar
            };
        }

        private async Task<Result> DoSave()
        {
            // Validation covers every category before any request is sent. A blank category name,
            // a blank property name or a property still set to DataType None fails the whole save,
            // and nothing is written.
            if (Categories.Any(f => string.IsNullOrWhiteSpace(f.Name)) || Categories.Any(f =>
                    f.Properties.Any(ff => string.IsNullOrWhiteSpace(ff.Name))) || Categories.Any(f =>
                    f.Properties.Any(ff =>
                        ff.DataType == CustomizationDataTypes.None)))
            {
                return Result.AsError(LocalizedStrings
                    .CustomDeviceSettingsViewModel_DoSave_EsIstMindestensEineKategorieOhneNamenVorhanden);
            }

            // Each entry pairs a category's model with its failed result. A category appears here
            // at most once, because a failed category save skips that category's property save.
            List<KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>> failedCategories =
                new List<KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>>();
            // Categories are saved one after another, deactivated ones included. A failure does
            // not undo the categories already saved, so a save can end partly applied.
            foreach (CustomDeviceCategoryViewModel category in Categories)
            {
                Result<int> categorySaveResult =
                    await _customDeviceService.SaveCustomDeviceCategory(category.Model);
                if (categorySaveResult.IsError)
                {
                    failedCategories.Add(
                        new KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>(category.Model,
                            categorySaveResult));
                    continue;
                }

                List<ModuleCustomPropertyDTO> modCusProps = new List<ModuleCustomPropertyDTO>();
                // The id returned by the server is stored on the model before the properties are
                // linked below through category.I3D.
                category.Model.I3D = categorySaveResult.Data;

                foreach (CustomDeviceCategoryPropertyViewModel property in category.Properties)
                {
                    ModuleCustomPropertyDTO prop = property.Model;
                    // Stored properties are always sent, visible or not, so a hidden state is
                    // kept. A property that was never stored and has been made invisible is left
                    // out. Example: new and hidden is skipped, stored and hidden is sent, new and
                    // visible is sent.
                    if (prop.I3D > 0 || prop.IsVisible)
                    {
                        prop.ObjectI3D = category.I3D;
                        modCusProps.Add(prop);
                    }
                }

                // The category's whole property structure goes out in one request, tagged with the
                // device category object kind and the category's id.
                Result catPropSaveResult = await _moduleCustomPropertyService.SaveCustomPropertyStructure(new SaveCustomPropertyStructureRequest()
                {
                    CustomProperties = modCusProps.ToArray(),
                    ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomDeviceCategory,
                    ObjectI3D = category.I3D
                });

                if (catPropSaveResult.IsError)
                {
                    failedCategories.Add(
                        new KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>(category.Model,
                            catPropSaveResult));
                }
            }

            // All failures are folded into one message: a header line, then one formatted entry
            // with the category name and the server message for each failed category.
            if (failedCategories.Any())
            {
                StringBuilder erMsg = new StringBuilder();
                erMsg.AppendLine(LocalizedStrings.FolgendeKategorienKonntenNichtGespeichertWerden);
                foreach (KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result> t in failedCategories)
                {
                    erMsg.Append(
                        string.Format(LocalizedStrings._0Meldung1, t.Key.Name,
                            t.Value.Message));
                }

                return Result.AsError(erMsg.ToString());
            }

            return Result.AsSuccess();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // DoLoad runs through the application dispatcher because it adds to Categories and
            // Properties, which are observable collections the view binds to. Awaiting the
            // dispatcher operation completes once the async lambda has returned its task, that is
            // at DoLoad's first await, so Initialize can finish before loading is done.
            await Application.Current.Dispatcher.InvokeAsync(async () =>
            {
                await DoLoad();
            });
        }

        private async Task DoLoad()
        {
            Result<List<AssetManagementCustomDeviceCategoryDTO>> assetManagementCustomDeviceCategoriesResult =
                await _customDeviceService.GetCustomDeviceCategories(new CustomDeviceCategoryFilter());
            // If the category list cannot be loaded, the user is warned and Categories is left
            // unchanged.
            if (assetManagementCustomDeviceCategoriesResult.IsError)
            {
                _messageManager.Show(assetManagementCustomDeviceCategoriesResult.Message,
                    LocalizedStrings.CustomDeviceSettingsViewModel_DoLoad_Laden,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            List<KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>> failedCategories =
                new List<KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>>();

            foreach (AssetManagementCustomDeviceCategoryDTO category in assetManagementCustomDeviceCategoriesResult.Data)
            {
                // The category is listed before its properties are requested, so a category whose
                // properties fail to load still appears, with an empty property list.
                CustomDeviceCategoryViewModel categoryViewModel = new CustomDeviceCategoryViewModel(category);
                Categories.Add(categoryViewModel);

                // There is one request per category, each awaited in turn, so load time grows with
                // the number of categories.
                Result<List<ModuleCustomPropertyDTO>> getModCusPropResult = await _moduleCustomPropertyService.GetCustomPropertyStructure(new CustomPropertyFilter()
                {
                    ObjectI3D = category.I3D,
                    ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomDeviceCategory
                });
                if (getModCusPropResult.IsSuccess)
                {
                    foreach (ModuleCustomPropertyDTO properties in getModCusPropResult.Data)
                    {
                        categoryViewModel.Properties.Add(new CustomDeviceCategoryPropertyViewModel(
                            properties, true));
                    }
                }
                if (getModCusPropResult.IsError)
                {
                    failedCategories.Add(
                        new KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result>(category,
                            getModCusPropResult));
                }
            }

            // Property load failures are collected and reported together in a single warning once
            // all categories have been processed.
            if (failedCategories.Any())
            {
                StringBuilder erMsg = new StringBuilder();
                erMsg.AppendLine(LocalizedStrings
                    .CustomDeviceSettingsViewModel_DoLoad_FürDieFolgendenKategorienKonntenDieEigenschaftenNichtGeladenWerden);
                foreach (KeyValuePair<AssetManagementCustomDeviceCategoryDTO, Result> t in failedCategories)
                {
                    erMsg.Append(
                        string.Format(LocalizedStrings._0Meldung1, t.Key.Name,
                            t.Value.Message));
                }

                _messageManager.Show(erMsg.ToString(),
                    LocalizedStrings
                        .CustomDeviceSettingsViewModel_DoLoad_Laden,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
