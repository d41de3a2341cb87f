/*
 * Drives a license editing screen: the account picked in the embedded account search and the
 * selected license category decide which license items are fetched through the connector, and the
 * selected item decides which custom property values are shown. Selection setters chain the loads.
 * Choosing an account or category reloads the items, and the reload selects the first item, which
 * loads its values. Child view models call back into SetLicenseItemHasChanges and
 * SetValuesHasChanges to keep the two aggregate change flags current. Saving writes the license
 * item first, then writes its property values under the id of the item the save call returns.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Controls.LicenseManagement.Interfaces;
using Bradefen.Controls.LicenseManagement.ViewModels;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;

namespace Bradefen.Controls.LicenseManagement
{
    public class LicenseManagementViewModel : ViewModelBase
    {
        /// <summary>
        /// Used for every server call here: categories, property definitions, items, values, saves
        /// and deletes.
        /// </summary>
        private readonly ILicenseManagementConnector _licenseManagementConnector;
        private SearchAccountViewModel _searchAccountViewModel;
        private AccountSearchItemDTO _selectedAccount;

        private ObservableCollection<LicenseCustomCategoryViewModel> _categories;
        private LicenseCustomCategoryViewModel _selectedCategory;
        private ObservableCollection<LicenseViewModel> _licenseItems;
        private LicenseViewModel _selectedLicenseItem;
        private ObservableCollection<PropertyValueViewModel> _propertyValues;

        /// <summary>
        /// Aggregate flags exposed for binding; the child view models refresh them through the two
        /// Set…HasChanges methods.
        /// </summary>
        private bool _hasLicenseItemChanges;
        private bool _hasValuesChanges;

        public AsyncCommand DeleteLicenseCommand { get; }
        public AsyncCommand SaveLicenseCommand { get; }
        public AsyncCommand NewLicenseCommand { get; }

        public SearchAccountViewModel SearchAccountViewModel
        {
            get { return _searchAccountViewModel; }
            set { SetProperty(ref _searchAccountViewModel, value, () => SearchAccountViewModel); }
        }

        public AccountSearchItemDTO SelectedAccount
        {
            get { return _selectedAccount; }
            set
            {
                // The load starts without being awaited, so the setter returns before the items
                // arrive; with a null account nothing is fetched.
                SetProperty(ref _selectedAccount, value, () => SelectedAccount);
                LoadLicenseItems();
            }
        }

        public ObservableCollection<LicenseCustomCategoryViewModel> Categories
        {
            get { return _categories; }
            set { SetProperty(ref _categories, value, () => Categories); }
        }

        public LicenseCustomCategoryViewModel SelectedCategory
        {
            get { return _selectedCategory; }
            set
            {
                SetProperty(ref _selectedCategory, value, () => SelectedCategory);
                // Reloads the current account's items, filtered by the new category.
                LoadLicenseItems();
            }
        }

        public ObservableCollection<LicenseViewModel> LicenseItems
        {
            get { return _licenseItems; }
            set { SetProperty(ref _licenseItems, value, () => LicenseItems); }
        }

        public LicenseViewModel SelectedLicenseItem
        {
            get { return _selectedLicenseItem; }
            set
            {
                SetProperty(ref _selectedLicenseItem, value, () => SelectedLicenseItem);

                // A new, unsaved item has I3D 0 and no stored values, so loading is skipped;
                // NewLicense fills PropertyValues itself before selecting such an item.
                if (value?.License.I3D != 0)
                {
                    LoadValues();
                }
            }
        }

        public ObservableCollection<PropertyValueViewModel> PropertyValues
        {
            get { return _propertyValues; }
            set { SetProperty(ref _propertyValues, value, () => PropertyValues); }
        }

        public bool HasLicenseItemChanges
        {
            get { return _hasLicenseItemChanges; }
            set { SetProperty(ref _hasLicenseItemChanges, value, () => HasLicenseItemChanges); }
        }

        public bool HasValuesChanges
        {
            get { return _hasValuesChanges; }
            set { SetProperty(ref _hasValuesChanges, value, () => HasValuesChanges); }
        }

        public LicenseManagementViewModel(ILicenseManagementConnector licenseManagementConnector)
        {
            _licenseManagementConnector = licenseManagementConnector;

            SearchAccountViewModel =
                new SearchAccountViewModel(_licenseManagementConnector, true, SearchAccountMode.Customer);

            // Any change to the search selection makes its first entry the current account, or
            // null when the selection is empty.
            SearchAccountViewModel.SelectedAccounts.CollectionChanged += (sender, args) =>
            {
                SelectedAccount = SearchAccountViewModel.SelectedAccounts.FirstOrDefault();
            };

            Categories = new ObservableCollection<LicenseCustomCategoryViewModel>();
            LicenseItems = new ObservableCollection<LicenseViewModel>();
            PropertyValues = new ObservableCollection<PropertyValueViewModel>();

            // New needs a category to take the property definitions from; Delete and Save need a
            // selected item.
            NewLicenseCommand = new AsyncCommand(NewLicense, () => SelectedCategory != null);
            DeleteLicenseCommand = new AsyncCommand(DeleteLicense, () => SelectedLicenseItem != null);
            SaveLicenseCommand = new AsyncCommand(SaveLicense, () => SelectedLicenseItem != null);

            // Not awaited. Once the categories are in, it selects the first one, which in turn
            // tries to load items.
            LoadCategories();
        }

        /// <summary>
        /// Fetches each category's property definitions with one request per category, in order,
        /// and attaches them to that category's view model; LoadValues and NewLicense later rely on
        /// these definitions.
        /// </summary>
        private async Task LoadCategories()
        {
            Categories.Clear();

            var licenseCategoryResponse = await _licenseManagementConnector.GetCustomLicenseCategories(
                new GetCustomLicenseCategoriesRequest());

            foreach (var category in licenseCategoryResponse.Result)
            {
                var categoryViewModel = new LicenseCustomCategoryViewModel(category);
                Categories.Add(categoryViewModel);

                var propertiesResponse = await _licenseManagementConnector.GetCustomPropertyStructureForModule(
                    new CustomPropertyFilter
                    {
                        ObjectI3D = category.I3D,
                        ObjectKind = BradefenObjectKindNumeric.LicenseCustomerCategory,
                    }
                );

                foreach (var prop in propertiesResponse.Result)
                {
                    categoryViewModel.Properties.Add(prop);
                }
            }

            // Null when the server returns no categories, which leaves NewLicenseCommand disabled.
            SelectedCategory = Categories.FirstOrDefault();
        }


        /// <summary>
        /// Queries items for the selected customer, narrowed to the selected category; a null
        /// category id is sent when there is none.
        /// </summary>
        private async Task LoadLicenseItems()
        {
            if (SelectedAccount == null)
            {
                return;
            }

            var request = new GetCustomLicenseItemsRequest
            {
                Filter = new Bradefen.Interfaces.Monitoring.Inventories.LicenseCustomItemFilter
                {
                    CustomerI3D = SelectedAccount.I3D,
                    LicenseCustomCategoryI3D = SelectedCategory?.Category?.I3D
                }
            };

            var response = await _licenseManagementConnector.GetCustomLicenseItems(request);

            // Cleared only after the response arrives, so the old list stays visible while the
            // request runs.
            LicenseItems.Clear();
            foreach (var licenseItem in response.Result)
            {
                var licenseViewModel = new LicenseViewModel(licenseItem, this);
                LicenseItems.Add(licenseViewModel);
            }

            // Old values are dropped before the first item is selected, because that item's setter
            // loads its own values.
            PropertyValues.Clear();

            SelectedLicenseItem = LicenseItems.FirstOrDefault();
        }

        /// <summary>
        /// Fetches the stored values of the selected item and pairs each one with its definition
        /// from SelectedCategory.Properties, matched on ModuleCustomPropertyI3D.
        /// </summary>
        private async Task LoadValues()
        {
            if (SelectedLicenseItem?.License.I3D == 0)
            {
                return;
            }

            var request = new CustomPropertyValueFilter
            {
                ObjectKind = BradefenObjectKindNumeric.LicenseCustomerItem,
                ObjectI3D = SelectedLicenseItem?.License?.I3D,
            };

            var response = await _licenseManagementConnector.GetCustomPropertyValues(request);

            PropertyValues.Clear();

            foreach (var value in response.Result)
            {
                var props = SelectedCategory.Properties.FirstOrDefault(f => value.ModuleCustomPropertyI3D == f.I3D);

                if (props == null)
                {
                    return;
                }

                // Passing this as the parent lets edits to the value update HasValuesChanges.
                var vm = new PropertyValueViewModel(props, value, this);

                PropertyValues.Add(vm);
            }
        }

        /// <summary>
        /// Adds a placeholder item named "(neu)" with one blank value per property of the selected
        /// category, selects it and saves it at once.
        /// </summary>
        private async Task NewLicense()
        {
            // Created without a parent, so its HasChanges updates do not reach
            // HasLicenseItemChanges until SaveLicense refreshes that flag at the end.
            var newLicense =
                new LicenseViewModel(new LicenseCustomItemDTO(), null)
                {
                    Name = "(neu)"
                };

            // Filled before selection. The new item has I3D 0, so the selection setter skips
            // LoadValues and these blank values stay.
            PropertyValues.Clear();
            foreach (var property in SelectedCategory.Properties)
            {
                PropertyValues.Add(new PropertyValueViewModel(property, null, this));
            }

            LicenseItems.Add(newLicense);
            SelectedLicenseItem = newLicense;
            // Needed because the blank values start unchanged; without this flag SaveLicense would
            // return without saving.
            SelectedLicenseItem.HasChanges = true;

            await SaveLicense();
        }

        private async Task DeleteLicense()
        {
            // The server delete finishes before the item leaves the list. Afterwards the last
            // remaining item is selected, or null when none remain.
            await _licenseManagementConnector.DeleteLicenseCustomItem(SelectedLicenseItem.License);
            LicenseItems.Remove(SelectedLicenseItem);

            SelectedLicenseItem = LicenseItems.LastOrDefault();
        }

        private async Task SaveLicense()
        {
            // Nothing is saved when there is no item, or when neither the item nor any value has
            // changes.
            if (SelectedLicenseItem == null || (!SelectedLicenseItem.HasChanges && PropertyValues.All(f => !f.HasChanges)))
            {
                return;
            }

            // An unsaved item gets a fresh DTO bound to the selected category and account. The
            // License getter copies the view model's Name into it, so the placeholder name is
            // kept.
            if (SelectedLicenseItem.License.I3D == 0)
            {
                SelectedLicenseItem.License = new LicenseCustomItemDTO()
                {
                    LicenseCustomCategoryI3D = SelectedCategory.Category.I3D,
                    CustomerI3D = SelectedAccount.I3D,
                    IsActive = true,
                };
            }

            // The item is saved first because the value request below needs the I3D of the item
            // the server returns, taken from the first result.
            var response = await _licenseManagementConnector.SaveLicenseItem(SelectedLicenseItem.License);
            SelectedLicenseItem.HasChanges = false;
            SelectedLicenseItem.License = response.Result.First();

            var saveValues = new SaveCustomPropertyValuesRequest
            {
                ObjectI3D = SelectedLicenseItem.License.I3D,
                ObjectKind = BradefenObjectKindNumeric.LicenseCustomerItem,
                PropertyValues = PropertyValues.Select(f => f.CreateValue()).ToList()
            };

            await _licenseManagementConnector.SaveCustomPropertyValues(saveValues);
            // Flags are cleared only after both saves complete. The aggregate flags are then
            // recomputed, which also covers a new item whose parent is null.
            PropertyValues.ForEach(f => { f.HasChanges = false; });

            SetLicenseItemHasChanges();
            SetValuesHasChanges();
        }

        /// <summary>
        /// Called from LicenseViewModel.HasChanges; it mirrors the selected item's flag, whichever
        /// item raised the call.
        /// </summary>
        public void SetLicenseItemHasChanges()
        {
            if (SelectedLicenseItem == null)
            {
                return;
            }
            HasLicenseItemChanges = SelectedLicenseItem.HasChanges;
        }

        /// <summary>
        /// Called from PropertyValueViewModel.HasChanges; true when any shown value is changed.
        /// </summary>
        public void SetValuesHasChanges()
        {
            if (SelectedLicenseItem == null || PropertyValues == null)
            {
                return;
            }
            HasValuesChanges = PropertyValues.Any(f => f.HasChanges);
        }
    }
}
