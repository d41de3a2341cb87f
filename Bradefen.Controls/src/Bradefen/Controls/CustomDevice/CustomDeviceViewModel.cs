/*
 * Drives a screen for managing one customer's custom inventory devices. Choosing a customer in the
 * embedded account search and a device category loads that customer's devices in the category.
 * Choosing a stored device loads its custom property values and pairs them with the category's
 * property definitions. Categories and their definitions are loaded once, at construction. New,
 * save and delete all act on SelectedDevice and the current PropertyValues, writing the device
 * record first and its values afterwards through the same connector. Property value rows call
 * SetValuesHasChanges whenever their change flag moves, which keeps HasValuesChanges in step.
 */
using System;
using System.Threading.Tasks;
using Bradefen.Controls.CustomDevice.Interface;
using Bradefen.Controls.CustomDevice.ViewModels;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Customization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.Monitoring.Inventories;

namespace Bradefen.Controls.CustomDevice
{
    public class CustomDeviceViewModel : ViewModelBase
    {
        /// <summary>
        /// The single gateway for every server call here: categories, property structures,
        /// inventories and property values, and it is also handed to the account search.
        /// </summary>
        private readonly ICustomDeviceConnector _customDeviceConnector;
        private SearchAccountViewModel _searchAccountViewModel;
        private AccountSearchItemDTO _selectedAccount;
        private ObservableCollection<CustomDeviceCategoryViewModel> _categories;
        private CustomDeviceCategoryViewModel _selectedCategory;
        private ObservableCollection<DeviceViewModel> _devices;
        private DeviceViewModel _selectedDevice;
        private ObservableCollection<DevicePropertyValueViewModel> _propertyValues;
        private bool _hasDeviceChanges;
        private bool _hasValuesChanges;

        public AsyncCommand DeleteDeviceCommand { get; }
        public AsyncCommand SaveDeviceCommand { get; }
        public AsyncCommand NewDeviceCommand { get; }

        public SearchAccountViewModel SearchAccountViewModel
        {
            get => _searchAccountViewModel;
            set => SetProperty(ref _searchAccountViewModel, value, nameof(SearchAccountViewModel));
        }

        public AccountSearchItemDTO SelectedAccount
        {
            get => _selectedAccount;
            set
            {
                // Every assignment reloads the device list, even when the same account is set
                // again; the returned task is not awaited, so the setter returns before the
                // devices arrive.
                SetProperty(ref _selectedAccount, value, nameof(SelectedAccount));
                LoadDevices();
            }
        }

        public ObservableCollection<CustomDeviceCategoryViewModel> Categories
        {
            get => _categories;
            set => SetProperty(ref _categories, value, nameof(Categories));
        }

        public CustomDeviceCategoryViewModel SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                // Changing the category also reloads devices, because the device query filters on
                // both customer and category.
                SetProperty(ref _selectedCategory, value, nameof(SelectedCategory));
                LoadDevices();
            }
        }

        public ObservableCollection<DeviceViewModel> Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value, nameof(Devices));
        }

        public DeviceViewModel SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                SetProperty(ref _selectedDevice, value, nameof(SelectedDevice));
                // Only a device with a non-zero I3D, one already stored, has its values fetched; a
                // new device's rows are built by NewDevice instead.
                if (value?.Device?.I3D != 0)
                    LoadValues();
            }
        }

        public ObservableCollection<DevicePropertyValueViewModel> PropertyValues
        {
            get => _propertyValues;
            set => SetProperty(ref _propertyValues, value, nameof(PropertyValues));
        }

        public bool HasDeviceChanges
        {
            get => _hasDeviceChanges;
            set => SetProperty(ref _hasDeviceChanges, value, nameof(HasDeviceChanges));
        }

        public bool HasValuesChanges
        {
            get => _hasValuesChanges;
            set => SetProperty(ref _hasValuesChanges, value, nameof(HasValuesChanges));
        }

        public CustomDeviceViewModel(ICustomDeviceConnector customDeviceConnector)
        {
            this._customDeviceConnector = customDeviceConnector;
            SearchAccountViewModel = new SearchAccountViewModel(_customDeviceConnector, true, SearchAccountMode.Customer);
            // The account search's selection drives SelectedAccount: any change to its collection
            // takes the first selected entry, and an emptied selection sets null, which makes
            // LoadDevices return without clearing the list.
            SearchAccountViewModel.SelectedAccounts.CollectionChanged +=
                (sender, notifyCollectionChangedEventArgs) =>
                    SelectedAccount = SearchAccountViewModel.SelectedAccounts.FirstOrDefault();
            Categories = new ObservableCollection<CustomDeviceCategoryViewModel>();
            Devices = new ObservableCollection<DeviceViewModel>();
            PropertyValues = new ObservableCollection<DevicePropertyValueViewModel>();
            // Creating a device needs both a category and an account, because SaveDevice copies
            // their I3D values into the new record.
            NewDeviceCommand = new AsyncCommand(NewDevice, () => SelectedCategory != null && SelectedAccount != null);
            DeleteDeviceCommand = new AsyncCommand(DeleteDevice, () => SelectedDevice != null);
            SaveDeviceCommand = new AsyncCommand(SaveDevice, () => SelectedDevice != null);

            // Started without awaiting; when it finishes it selects the first category, which
            // starts a device load once an account exists.
            LoadCategories();
        }

        /// <summary>
        /// Requests only active categories, then fetches each category's property definitions in
        /// its own sequential call, so n categories cost n + 1 requests; each category joins
        /// Categories before its definitions arrive.
        /// </summary>
        private async Task LoadCategories()
        {
            Categories.Clear();
            var categoriesResponse = await _customDeviceConnector.GetCustomDeviceCategories(new CustomDeviceCategoryFilter()
            {
                OnlyActive = true
            });

            foreach (var category in categoriesResponse.Result)
            {
                var categoryViewModel = new CustomDeviceCategoryViewModel(category);
                Categories.Add(categoryViewModel);

                var propertyResponse = await _customDeviceConnector.GetCustomPropertyStructureForModule(new CustomPropertyFilter()
                {
                    ObjectI3D = category.I3D,
                    ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomDeviceCategory,
                });

                foreach (var property in propertyResponse.Result)
                {
                    categoryViewModel.Properties.Add(property);
                }
            }

            // Selecting the first category, or null when none came back, triggers LoadDevices
            // through the setter.
            SelectedCategory = Categories.FirstOrDefault();
        }

        private async Task LoadDevices()
        {
            if (SelectedAccount == null)
                return;

            // With no category selected, the request passes 0 as the category I3D.
            var devicesResponse = await _customDeviceConnector.GetCustomInventories(new GetCustomInventoriesRequest()
            {
                CustomerI3D = SelectedAccount.I3D,
                CustomDeviceCategoryI3D = SelectedCategory?.Category?.I3D ?? 0,
            });

            // The old devices stay listed until the response arrives; PropertyValues is emptied
            // before the first device is selected, so rows of the previous device never show
            // against the new one.
            Devices.Clear();
            foreach (var device in devicesResponse.Result)
            {
                var deviceViewModel = new DeviceViewModel(device, this);
                Devices.Add(deviceViewModel);
            }
            PropertyValues.Clear();
            // Selecting the first device loads its values through the setter when its I3D is not
            // 0.
            SelectedDevice = Devices.FirstOrDefault();
        }

        /// <summary>
        /// Values arrive keyed by ModuleCustomPropertyI3D; each is paired with the matching
        /// definition of the selected category, and a value whose definition is not in that
        /// category is dropped, while definitions without a stored value get no row here.
        /// </summary>
        private async Task LoadValues()
        {
            if (SelectedDevice?.Device.I3D == 0)
                return;


            var filter = new CustomPropertyValueFilter()
            {
                ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomInventory,
                ObjectI3D = SelectedDevice?.Device.I3D
            };
            var valueResponse = await _customDeviceConnector.GetCustomPropertyValues(filter);

            PropertyValues.Clear();
            foreach (var value in valueResponse.Result)
            {
                var property = SelectedCategory.Properties.FirstOrDefault(f => value.ModuleCustomPropertyI3D == f.I3D);
                if (property == null)
                    continue;
                var propertyViewModel = new DevicePropertyValueViewModel(property, value, this);
                PropertyValues.Add(propertyViewModel);
            }
        }

        /// <summary>
        /// Builds a placeholder device with no parent view model, fills PropertyValues with one
        /// default row per property of the selected category, selects it and saves at once. The
        /// fresh DTO sets no I3D, so selecting it skips LoadValues, and HasChanges = true lets
        /// SaveDevice past its early return.
        /// </summary>
        private async Task NewDevice()
        {
            var newDevice = new DeviceViewModel(new AssetManagementCustomInventoryDTO()
            {
                Name = "(neu)",
            }, null);

            PropertyValues.Clear();
            foreach (var property in SelectedCategory.Properties)
                PropertyValues.Add(new DevicePropertyValueViewModel(property, null, this));

            Devices.Add(newDevice);
            SelectedDevice = newDevice;
            SelectedDevice.HasChanges = true;
            await SaveDevice();
        }

        /// <summary>
        /// A soft delete: the record is saved with IsActive false, then removed from the list, and
        /// the last remaining device is selected, or null when none remain.
        /// </summary>
        private async Task DeleteDevice()
        {
            SelectedDevice.Device.IsActive = false;
            await _customDeviceConnector.SaveCustomInventory(SelectedDevice.Device);
            Devices.Remove(SelectedDevice);
            SelectedDevice = Devices.LastOrDefault();
        }

        /// <summary>
        /// Skips saving when neither the device nor any value row changed. A device with I3D 0 gets
        /// a fresh DTO carrying the selected category, customer and IsActive, which replaces the
        /// placeholder, its Name included. The device is saved first because the returned record's
        /// I3D is the ObjectI3D the values are stored under.
        /// </summary>
        private async Task SaveDevice()
        {
            if (SelectedDevice == null || (!SelectedDevice.HasChanges && PropertyValues.All(f => !f.HasChanges)))
                return;

            if (SelectedDevice.Device.I3D == 0)
                SelectedDevice.Device = new AssetManagementCustomInventoryDTO()
                {
                    CustomDeviceCategoryI3D = SelectedCategory.Category.I3D,
                    CustomerI3D = SelectedAccount.I3D,
                    IsActive = true,
                };

            var resultDeviceResponse = await _customDeviceConnector.SaveCustomInventory(SelectedDevice.Device);
            SelectedDevice.HasChanges = false;
            // The first returned record replaces the local one, so the values below are saved
            // under its I3D.
            SelectedDevice.Device = resultDeviceResponse.Result.First();

            // Every row is sent, changed or not, as built by CreateValue.
            await _customDeviceConnector.SaveCustomPropertyValues(new SaveCustomPropertyValuesRequest()
            {
                ObjectI3D = SelectedDevice.Device.I3D,
                ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomInventory,
                PropertyValues = PropertyValues.Select(f => f.CreateValue()).ToList(),
            });
            // Clearing each row's flag already calls SetValuesHasChanges once per row; the
            // explicit calls below recompute both flags even when there are no rows.
            PropertyValues.ForEach(f => f.HasChanges = false);

            SetDeviceHasChanges();
            SetValuesHasChanges();
        }

        /// <summary>
        /// Public so other view models can report changes; it mirrors the selected device's flag
        /// and leaves HasDeviceChanges untouched when nothing is selected.
        /// </summary>
        public void SetDeviceHasChanges()
        {
            if (SelectedDevice == null)
                return;
            HasDeviceChanges = SelectedDevice.HasChanges;
        }

        public void SetValuesHasChanges()
        {
            if (SelectedDevice == null || PropertyValues == null)
                return;
            // True when at least one row reports a change; an empty list gives false.
            HasValuesChanges = PropertyValues.Any(f => f.HasChanges);
        }

    }
}
