/*
 * Represents one custom device category under a customer in the navigation tree, with that
 * customer's inventories of the category as its children. Initialize must run before LoadData or
 * DisplayText, because both read Category. LoadData and the create dialog both go through
 * ReloadInventoryItems, which takes the customer from the nearest CustomerTreeItemViewModel
 * ancestor and rebuilds Children from the inventory service, sorted by name. The bulk delete
 * deactivates each child device through the child's DeleteChildrenByParent; the parent root node
 * uses this class's DeleteChildrenByParent the same way.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.CustomDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomDevices
{
    public class CustomDeviceKindTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementCustomInventoryService _inventoryService;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;

        public CustomDeviceKindTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, IMessageManager messageManager, IAssetManagementCustomInventoryService inventoryService)
            : base(eventAggregator)
        {
            _windowManager = windowManager;
            _messageManager = messageManager;
            _inventoryService = inventoryService;
            // The add entry is always present; the bulk delete entry only appears when
            // Features.DeleteCustomer is set.
            ContextMenu.Add(new MenuItemViewModel(CreateNew, LocalizedStrings.Hinzufügen, ResourceLinks.Images.OrgUnit));
            if (Features.DeleteCustomer)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.CustomDeviceKindTreeItemViewModel_CustomDeviceKindTreeItemViewModel_GeräteLöschen, ResourceLinks.Images.Delete));
            }
        }
        
        public Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO Category { get; private set; }

        /// <summary>
        /// Throws if read before Initialize, since Category is still null.
        /// </summary>
        public override string DisplayText => Category.Name;

        public void Initialize(Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO customDeviceCategory)
        {
            Category = customDeviceCategory;
            // Every device child later reuses this same category image.
            Image = ImageHelper.ToImage(Category.Image);
        }

        public override async Task LoadData()
        {
            await ReloadInventoryItems();
        }

        public async Task ReloadInventoryItems()
        {
            // Requires a CustomerTreeItemViewModel ancestor; its Customer.I3D and this
            // Category.I3D form the request filter.
            var customerTreeItemVie = GetParent<CustomerTreeItemViewModel>();
            var customInventoriesResult = await _inventoryService.GetCustomInventoriesAsync(new Bradefen.Host.RestRequests.GetCustomInventoriesRequest()
            {
                CustomerI3D = customerTreeItemVie.Customer.I3D,
                CustomDeviceCategoryI3D = Category.I3D,
            });

            // On a failed call the current children stay as they are and no message is shown.
            if (!customInventoriesResult.IsSuccess)
            {
                return;
            }
            // Clearing before re-adding keeps repeated reloads from duplicating devices; every
            // child is replaced by a new instance.
            Children.Clear();
            foreach (var customInventory in customInventoriesResult.Data.OrderBy(x => x.Name))
            {
                // Each device node is a new container instance, bound to this category and one
                // inventory.
                var deviceTreeItem = IoC.Get<CustomDeviceTreeItemViewModel>();
                deviceTreeItem.Initialize(Category, customInventory);
                Children.Add(deviceTreeItem);
            }
        }

        /// <summary>
        /// Adapter so the menu item can take a parameterless action; the work is in CreateNewAsync.
        /// </summary>
        private async void CreateNew()
        {
            await CreateNewAsync();
        }

        private async Task CreateNewAsync()
        {
            var customerTreeItemVie = GetParent<CustomerTreeItemViewModel>();
            var viewModel = IoC.Get<CustomDeviceManagementViewModel>();
            // No inventory is passed, which puts the management dialog in create mode; the edit
            // path in CustomDeviceTreeItemViewModel passes one.
            var initializeResult = await viewModel.Initialize(Category, customerTreeItemVie.Customer);
            if (initializeResult.IsError)
            {
                _messageManager.Show(initializeResult.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // The result is a nullable bool; only an explicit true reloads the list, while
                // cancel (false) or closing the window (null) leaves it untouched.
                var dialogResult = await _windowManager.ShowDialogAsync(viewModel);
                if (dialogResult == true)
                {
                    await ReloadInventoryItems();
                }
            }
        }

        private async void DeleteChildren()
        {
            var result = DevExpress.Xpf.Core.DXMessageBox.Show(LocalizedStrings.CustomDeviceKindTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleGeräteUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                using (var loadingWindow = LoadingWindow.Show(LocalizedStrings.CustomDeviceKindTreeItemViewModel_DeleteChildren_GeräteLöschen))
                {
                    // ToList takes a snapshot because Children is changed inside the loop.
                    foreach (CustomDeviceTreeItemViewModel viewModel in Children.ToList())
                    {
                        // Devices whose save fails stay in the tree without a message; the rest
                        // are removed one by one.
                        var childResult = await viewModel.DeleteChildrenByParent();
                        if (childResult.IsSuccess)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deactivates every device below this category and returns the first failed save at the
        /// end; an exception yields a failed result and stops at that device.
        /// </summary>
        public async Task<Result> DeleteChildrenByParent()
        {
            try
            {
                Result failed = null;
                // No snapshot is needed here because this path never changes Children.
                foreach (CustomDeviceTreeItemViewModel viewModel in Children)
                {
                    var childResult = await viewModel.DeleteChildrenByParent();
                    // Example: three devices where the second and third fail; all three are still
                    // saved, and the second one's result is returned.
                    if (!childResult.IsSuccess && failed == null)
                        failed = childResult;
                }
                return failed ?? Result.AsSuccess();
            }
            catch (Exception ex)
            {
              return  Result.FromException(ex);

            }
        }
    }
}
