/*
 * Code-behind for the two-factor management view, which keeps a typed reference to its view model
 * whenever the DataContext changes. When the selected tab changes, it swaps the ribbon contributed
 * by the tab's content into the view's ribbon. It also forwards tree selections to the view model
 * and stops tree items from scrolling themselves into view.
 */
using System.Linq;
using DevExpress.Xpf.Core;
using DocuBoard.WPF.Views.TwoFactor.Models;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.TwoFactor
{
    public partial class TwinverifyManagementView
    {
        private TwinverifyManagementViewModel _viewModel;

        public TwinverifyManagementView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // A DataContext of any other type leaves the previously captured _viewModel unchanged.
            if (!(DataContext is TwinverifyManagementViewModel vm))
            {
                return;
            }

            _viewModel = vm;
        }

        private void LayoutGroup_OnSelectedTabChildChanged(object sender, ValueChangedEventArgs<System.Windows.FrameworkElement> e)
        {
            // UnMerge runs first, so the previous tab's ribbon is removed even when the new tab
            // has nothing to merge.
            MyRibbonControl.UnMerge();
            var group = TabGroup?.SelectedTabChild as DevExpress.Xpf.LayoutControl.LayoutGroup;
            // Only the first UIElement child of the selected group is checked, and only if it is a
            // LayoutItem; a null anywhere along this chain means no merge.
            var element = group?.Children.OfType<System.Windows.UIElement>().FirstOrDefault() as DevExpress.Xpf.LayoutControl.LayoutItem;
            var content = element?.Content;
            if (!(content is IHaveRibbonToMerge vm))
            {
                return;
            }

            MyRibbonControl.Merge(vm.Ribbon);
        }

        private void TreeView_OnSelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            // A cleared selection (null) or an item of another type is ignored.
            if (!(e.NewValue is CustomLightweightTreeModel treeViewModel))
            {
                return;
            }

            _viewModel.SelectedTreeItem = treeViewModel;
        }

        private void TreeViewItem_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e)
        {
            // Handling the request stops it from bubbling, so ancestor scroll viewers do not
            // scroll to the item.
            e.Handled = true;
        }
    }
}
