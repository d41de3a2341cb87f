/*
 * Tree node that opens the inventory dashboard across all customers. The dashboard is resolved and
 * initialized lazily on the first read of ContentViewModel, then the same instance is returned on
 * every later read.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Inventory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Inventory
{
    public sealed class InventoryAllCustomersTreeItemViewModel : TreeItemViewModel
    {
        private InventoryAllCustomersDashboardViewModel _contentViewModel;

        public InventoryAllCustomersTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            DisplayText = LocalizedStrings.InventoryAllCustomersTreeItemViewModel_AllCustomers;
            Image = new BitmapImage(ResourceLinks.Customer);
        }
        /// <summary>
        /// A get-only override, so it can be assigned only in the constructor, and the text is
        /// fixed for the node's lifetime.
        /// </summary>
        public override string DisplayText { get; }
        public override object ContentViewModel
        {
            get
            {
                // Initialize runs only once, when the instance is first created, not on each
                // selection of the node.
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<InventoryAllCustomersDashboardViewModel>();
                    _contentViewModel.Initialize();
                }

                return _contentViewModel;
            }
        }
    }
}
