/*
 * Code-behind for the approval policy settings tree. When a node is selected, its policy is
 * initialized against ViewModel, and then the node becomes ViewModel.SelectedTreeItem. A version
 * counter keeps a slow, earlier selection from overwriting a newer one. Expanding a customer-site
 * node loads its data. The handlers are async void, so exceptions from the awaited calls surface
 * on the dispatcher, not in a caller.
 */
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows;
using System.Windows.Controls;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews
{
    public partial class ApprovalPolicySettingsView
    {
        /// <summary>
        /// The as cast gives null when DataContext is another type, and the handlers dereference it
        /// without a check.
        /// </summary>
        public ApprovalPolicySettingsViewModel ViewModel => DataContext as ApprovalPolicySettingsViewModel;

        /// <summary>
        /// Incremented on every tree selection change. A continuation compares its captured copy to
        /// learn whether it is still the latest selection.
        /// </summary>
        private int _selectionVersion;

        public ApprovalPolicySettingsView()
        {
            InitializeComponent();
        }

        private async void TreeItemOnSelected(object sender, RoutedEventArgs e)
        {
            // Marks the routed Selected event handled so handlers further up the route do not
            // process it again.
            e.Handled = true;
            var item = (e.OriginalSource as TreeViewItem);

            if (item?.DataContext is WindowsUpdateApprovalPolicyDeviceTreeItemViewModel vm)
            {
                // Runs before the assignment below, so the device item has its policy when it
                // becomes selected.
                await vm.InitializePolicy(ViewModel);
            }

            // A null item or a non-tree-item DataContext sets the selection to null.
            ViewModel.SelectedTreeItem = item?.DataContext as TreeItemViewModel;
        }

        private async void TextBlockTree_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            e.Handled = true;
            var selectedItem = e.NewItem;
            // Example: select A (version 1), then B (version 2) while A's InitializePolicy is
            // still pending. When A resumes, 1 != 2, so it returns and B stays selected.
            var version = ++_selectionVersion;
            // The property pattern needs a non-null Customer. A customer node without one skips
            // initialization but is still selected.
            if (selectedItem is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel { Customer: { } } customer)
            {
                await customer.InitializePolicy(ViewModel);
            }

            if (selectedItem is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSite)
            {
                await customerSite.InitializePolicy(ViewModel);
            }

            if (selectedItem is WindowsUpdateApprovalPolicyCategoryTreeItemViewModel category)
            {
                await category.InitializePolicy(ViewModel);
            }

            if (selectedItem is WindowsUpdateApprovalPolicyDeviceTreeItemViewModel device)
            {
                await device.InitializePolicy(ViewModel);
            }

            // Set only for the most recent selection; items that are not TreeItemViewModel set it
            // to null.
            if (version != _selectionVersion)
            {
                return;
            }

            ViewModel.SelectedTreeItem = selectedItem as TreeItemViewModel;
        }

        private async void TreeListView_NodeExpanding(object sender, DevExpress.Xpf.Grid.TreeList.TreeListNodeAllowEventArgs e)
        {
            // The direct cast throws if a node's content is another type, while null content
            // passes through.
            var selectedNode = (TreeItemViewModel)e.Node.Content;

            if (selectedNode is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSite)
            {
                // Nothing is set on e, and async void returns at this await, so expansion proceeds
                // without waiting for LoadData.
                await customerSite.LoadData();
            }
        }
    }
}
