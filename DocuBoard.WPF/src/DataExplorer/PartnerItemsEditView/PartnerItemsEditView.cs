/*
 * Lets the user drag items from the navigation tree onto the items grid to add them to a partner's
 * item set. While dragging, the drag-over handler decides from the item's kind and its customer
 * whether a drop is allowed. On drop, the drop handler builds an AssetManagementPartnerItemsDTO
 * through the matching CreatePartnerItems overload and passes it to the view model's AddItems.
 * Windows systems are fetched from the asset management service, applications and SNMP devices are
 * wrapped directly, and any other tree item gives null and is not added.
 */
namespace DocuBoard.WPF.Views.DataExplorer.PartnerItemsEditView
{
    using System;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using Caliburn.Micro;
    using Bradefen.Data.WebServices.Monitoring;
    using Bradefen.Data.WebServices.Monitoring.Partners;
    using DocuBoard.Common.Helper;
    using DocuBoard.Contracts.Bradefen;
    using DocuBoard.WPF.Extensions;
    using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
    using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
    using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;
    using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
    using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software;

    public partial class PartnerItemsEditView : UserControl
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        public PartnerItemsEditViewModel ViewModel
        {
            get
            {
                // Returns null when no DataContext is set. A DataContext of another type makes the
                // cast throw.
                return (PartnerItemsEditViewModel)DataContext;
            }
        }

        public PartnerItemsEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is async void because it is an event handler. The Windows system case awaits a
        /// service call before anything is added.
        /// </summary>
        private async void ItemsGrid_OnDrop(object sender, DragEventArgs e)
        {
            TreeItemViewModel viewModel = e.Data.GetTreeItemViewModel();
            // The derived-type arms must stay above the TreeItemViewModel arm, because that base
            // arm matches every tree item.
            var partnerItems = viewModel switch
            {
                WindowsSystemTreeItemViewModel windowsSystemTreeItemViewModel => await CreatePartnerItems(windowsSystemTreeItemViewModel),
                ApplicationTreeItemViewModel applicationTreeItemViewModel => CreatePartnerItems(applicationTreeItemViewModel),
                SNMPTreeItemViewModel snmpTreeItemViewModel => CreatePartnerItems(snmpTreeItemViewModel),
                TreeItemViewModel treeItemViewModel => CreatePartnerItems(treeItemViewModel),
            };

            // Null marks an unsupported item, so nothing is added.
            if (partnerItems != null)
                this.ViewModel.AddItems(partnerItems);
        }

        private void ItemsGrid_OnDragOver(object sender, DragEventArgs e)
        {
            TreeItemViewModel viewModel = e.Data.GetTreeItemViewModel();
            // No tree item (e.g. a file from outside), no drop
            if (viewModel == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // Windows systems get an empty DTO only to mark them as droppable. This avoids the
            // service call, which this synchronous handler cannot await.
            var partnerItems = viewModel switch
            {
                WindowsSystemTreeItemViewModel _ => new AssetManagementPartnerItemsDTO(),
                ApplicationTreeItemViewModel applicationTreeItemViewModel => CreatePartnerItems(applicationTreeItemViewModel),
                SNMPTreeItemViewModel snmpTreeItemViewModel => CreatePartnerItems(snmpTreeItemViewModel),
                TreeItemViewModel treeItemViewModel => CreatePartnerItems(treeItemViewModel),
            };

            // Unsupported item, no drop
            if (partnerItems == null)
                e.Effects = DragDropEffects.None;


            // The item not located in the right customer
            var customerItemViewModel = viewModel.GetParent<CustomerTreeItemViewModel>();
            // Customers are matched by I3D. This check can only turn effects to None, never back
            // on. A tree item with no customer ancestor cannot be dropped.
            if (customerItemViewModel == null || customerItemViewModel.Customer.I3D != this.ViewModel.Partner.Customer.I3D)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        private async Task<AssetManagementPartnerItemsDTO> CreatePartnerItems(WindowsSystemTreeItemViewModel viewModel)
        {
            // The fetched device's Data becomes the single entry of Devices.
            var computer = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceById(viewModel.Device.I3D);
            return new AssetManagementPartnerItemsDTO { Devices = new[] { computer.Data } };
        }


        private AssetManagementPartnerItemsDTO CreatePartnerItems(ApplicationTreeItemViewModel viewModel)
        {
            return new AssetManagementPartnerItemsDTO() { Applications = new[] { viewModel.Application } };
        }

        private AssetManagementPartnerItemsDTO CreatePartnerItems(SNMPTreeItemViewModel viewModel)
        {
            return new AssetManagementPartnerItemsDTO { SnmpDevices = new[] { viewModel.Device } };
        }


        private AssetManagementPartnerItemsDTO CreatePartnerItems(TreeItemViewModel viewModel)
        {
            // This is the fallback for tree kinds without their own overload. Its null result
            // blocks both the drop and the drag-over effect.
            return null;
        }
    }
}
