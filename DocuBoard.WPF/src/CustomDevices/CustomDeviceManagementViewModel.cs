/*
 * Creates or edits one custom inventory item for a customer in a custom device category.
 * Initialize stores the category, the customer and the optional existing inventory, sets the title
 * and name, and tells the active grid which properties to load. Save builds the inventory when
 * none was given, stores it through the inventory service, then stores the grid's property values
 * against the returned inventory's I3D. It closes only when both calls succeed. Initialize must
 * run before Save, because Save reads the stored category and customer when it creates a new item.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CustomDeviceGrid;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CustomDevices
{
    /// <summary>
    /// Conducting one active CustomDeviceGridViewModel lets Initialize and Save hand property
    /// loading and value collection to that grid through ActiveItem.
    /// </summary>
    public class CustomDeviceManagementViewModel : Conductor<CustomDeviceGridViewModel>
    {
        private readonly IModuleCustomPropertyService _customPropertyService;
        private readonly IAssetManagementCustomInventoryService _customInventoryService;
        private readonly IMessageManager _messageManager;
        private string _name;
        private AssetManagementCustomDeviceCategoryDTO _category;
        private CustomerPreviewDTO _customer;
        /// <summary>
        /// Null means add mode. After the first successful inventory save it holds the server's
        /// copy, so a retry after a failed property save updates that item instead of creating
        /// another.
        /// </summary>
        private AssetManagementCustomInventoryDTO _originalInventory;

        public CustomDeviceManagementViewModel(IModuleCustomPropertyService customPropertyService, IAssetManagementCustomInventoryService customInventoryService, IMessageManager messageManager)
        {
            _customPropertyService = customPropertyService;
            _customInventoryService = customInventoryService;
            _messageManager = messageManager;

            // The grid is resolved from the container and activated here, so ActiveItem is set
            // before Initialize or Save call into it.
            ActivateItemAsync(IoC.Get<CustomDeviceGridViewModel>());

            // Save can run only when Name has non-whitespace text; an empty or blank name such as
            // "  " disables it.
            SaveCommand = new AsyncCommand(Save, () => !string.IsNullOrWhiteSpace(Name));
        }

        public ICommand SaveCommand { get; set; }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public Task<Result> Initialize(AssetManagementCustomDeviceCategoryDTO category, CustomerPreviewDTO customer,
            AssetManagementCustomInventoryDTO originalInventory = null)
        {
            _category = category;
            _customer = customer;
            _originalInventory = originalInventory;
            DisplayName = _originalInventory != null ? LocalizedStrings.Bearbeiten : LocalizedStrings.Hinzufügen;
            if (_originalInventory != null)
            {
                Name = _originalInventory.Name;
            }

            // The category overload loads the fields for a new item and the inventory overload
            // loads an existing item's values; the grid's Result is passed back to the caller.
            return _originalInventory == null ? ActiveItem.LoadProperties(_category) : ActiveItem.LoadProperties(_originalInventory);
        }

        public async Task Save()
        {
            if (_originalInventory == null)
            {
                // This branch runs only in add mode. The new item takes its category and customer
                // ids from the Initialize arguments and starts active.
                _originalInventory = new AssetManagementCustomInventoryDTO
                {
                    CustomDeviceCategoryI3D = _category.I3D,
                    CustomerI3D = _customer.I3D,
                    IsActive = true
                };
            }

            _originalInventory.Name = Name;

            var result = await _customInventoryService.SaveCustomInventoryAsync(_originalInventory);
            if (result.IsError)
            {
                // On failure the message is shown and the dialog stays open; _originalInventory
                // keeps the locally built object, so a retry sends it again.
                _messageManager.Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Holding the saved copy gives later calls the server-assigned I3D.
            _originalInventory = result.Data;

            // Property values are collected from the grid for the saved item and stored under its
            // I3D with the custom inventory object kind.
            var values = ActiveItem.GetPropertyValues(result.Data);
            var saveValueResult = await _customPropertyService.SaveCustomPropertyValues(new SaveCustomPropertyValuesRequest { ObjectI3D = result.Data.I3D, ObjectKind = BradefenObjectKindNumeric.AssetManagementCustomInventory, PropertyValues = values });
            if (saveValueResult.IsError)
            {
                _messageManager.Show(saveValueResult.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The dialog closes with true only after both the inventory and its property values
            // were saved.
            await TryCloseAsync(true);
        }

        public void Abort()
        {
            // The dialog closes without any service call, so nothing entered since Initialize is
            // stored.
            TryCloseAsync(true);
        }
    }
}
