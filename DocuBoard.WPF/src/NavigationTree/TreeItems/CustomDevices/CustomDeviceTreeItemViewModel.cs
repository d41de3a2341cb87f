/*
 * Represents one custom device inventory below a category node. Initialize sets the category,
 * which supplies the image, and the inventory, which supplies the name and data; both must be set
 * before LoadData, DisplayText or ContentViewModel are used. LoadData adds a documents root and a
 * custom category root as children. Editing and deleting both end by asking the parent category
 * node to reload, which replaces this item with a new instance. Deleting sets IsActive to false
 * and saves the inventory; DeleteChildrenByParent does the same without confirmation for the bulk
 * deletes higher up the tree.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.CustomDeviceGrid;
using DocuBoard.WPF.Views.CustomDevices;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.Monitoring.Inventories;
using CategoryDto = Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomDevices
{
    public class CustomDeviceTreeItemViewModel : TreeItemViewModel
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IAssetManagementCustomInventoryService _customInventoryService;
        /// <summary>
        /// Created on the first read of ContentViewModel and reused after that.
        /// </summary>
        private CustomDeviceGridViewModel _contentViewModel;
        
        public Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO Category { get; private set; }

        public Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO Inventory { get; private set; }

        public override string DisplayText => Inventory.Name;

        public CustomDeviceTreeItemViewModel(IEventAggregator eventAggregator, IMessageManager messageManager, IWindowManager windowManager, IAssetManagementCustomInventoryService customInventoryService) : base(eventAggregator)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            _customInventoryService = customInventoryService;

            ContextMenu.Add(new MenuItemViewModel(EditItem, LocalizedStrings.Bearbeiten, ResourceLinks.Images.EditImage));
            ContextMenu.Add(new MenuItemViewModel(DeleteItem, LocalizedStrings.Löschen, ResourceLinks.Images.Delete));
        }

        /// <summary>
        /// Both children are added before the base LoadData runs.
        /// </summary>
        public override Task LoadData()
        {
            // The documents root is keyed by the custom asset object kind and the matching
            // directory reference kind.
            Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.ManagementAssetCustom, DirectoryReferenceKind.ManagementAssetCustom));

            var customCategoryRoot = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // The category root is bound to this inventory's I3D and its own CustomerI3D, not the
            // tree's customer node.
            customCategoryRoot.Initialize(Inventory.I3D, AssetManagementCustomCategoryObjectKind.AssetManagementCustomInventories, Inventory.CustomerI3D);

            Children.Add(customCategoryRoot);

            return base.LoadData();
        }

        #region Business Logic

        private async void EditItem()
        {
            await EditItemAsync();
        }

        private async Task EditItemAsync()
        {
            var customerTreeItemVie = GetParent<CustomerTreeItemViewModel>();
            var viewModel = IoC.Get<CustomDeviceManagementViewModel>();
            // Passing the existing Inventory opens the management dialog for editing rather than
            // creating.
            var initializeResult = await viewModel.Initialize(Category, customerTreeItemVie.Customer, Inventory);
            if (initializeResult.IsError)
            {
                _messageManager.Show(initializeResult.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                var dialogResult = await _windowManager.ShowDialogAsync(viewModel);
                if (dialogResult == true)
                {
                    // Reloading through the category ancestor rebuilds all siblings, so the edited
                    // data is fetched again instead of patched in place.
                    var customDeviceKindTreeItemViewModel = GetParent<CustomDeviceKindTreeItemViewModel>();
                    await customDeviceKindTreeItemViewModel.ReloadInventoryItems();
                }
            }
        }
        
        private async void DeleteItem()
        {
            var dialogResult = _messageManager.Show(string.Format(LocalizedStrings.MöchtenSieWirklich0Löschen, Inventory.Name),
                LocalizedStrings.Löschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (dialogResult == MessageBoxResult.Yes)
            {
                // Deleting is a save with IsActive false, not a remove call, and it changes the
                // same DTO instance this node shows.
                Inventory.IsActive = false;
                var saveResult = await _customInventoryService.SaveCustomInventoryAsync(Inventory);
                if (saveResult.IsError)
                {
                    _messageManager.Show(saveResult.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // On success the category reload drops the inactive device, since the reloaded
                    // list no longer includes it.
                    var customDeviceKindTreeItemViewModel = GetParent<CustomDeviceKindTreeItemViewModel>();
                    await customDeviceKindTreeItemViewModel.ReloadInventoryItems();
                }
            }
        }

        /// <summary>
        /// Shows no confirmation or message; the caller decides from the returned save result
        /// whether to remove this node.
        /// </summary>
        public async Task<Result> DeleteChildrenByParent()
        {
            Inventory.IsActive = false;
            var saveResult = await _customInventoryService.SaveCustomInventoryAsync(Inventory);
            return saveResult;
        }
        #endregion

        public void Initialize(Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO category, Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO inventory)
        {
            Category = category;
            Image = ImageHelper.ToImage(Category.Image);
            Inventory = inventory;
        }

        /// <summary>
        /// The grid is read-only; changes go through the edit dialog.
        /// </summary>
        public override object ContentViewModel
        {
            get
            {
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<CustomDeviceGridViewModel>();
                    _contentViewModel.LoadProperties(Inventory);
                    _contentViewModel.IsReadOnly = true;
                }
                return _contentViewModel;
            }
        }
    }
}
