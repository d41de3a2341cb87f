/*
 * Keeps selection exclusive across several controls. These are the per-site device list boxes
 * generated by ItemsControlCustomerSites, plus the update-jobs list, the unknown-jobs list and the
 * protected-item tree. Each handler pushes the chosen device or job history into the view model
 * taken from DataContext, then clears the other controls. While they clear, _isUnselecting is set,
 * so the SelectionChanged events those clears raise return early instead of re-entering. The view
 * also exposes its ribbon for merging.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Bradefen.Controls.Interfaces;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.CometBackup.Views.Jobs
{
    public partial class RmmBackupJobsDetailView : UserControl, IHaveRibbonToMerge
    {
        /// <summary>
        /// Guards against re-entry. UnselectAll and IsSelected changes fire selection events
        /// synchronously back into these handlers.
        /// </summary>
        private bool _isUnselecting;
        /// <summary>
        /// The handlers use this without a null check, so DataContext must already hold the view
        /// model before any selection happens.
        /// </summary>
        private RmmBackupJobsDetailViewModel _viewModel;
        public RmmBackupJobsDetailView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext of any other type leaves the previously captured view model in place.
            if (DataContext is RmmBackupJobsDetailViewModel model)
                _viewModel = model;
        }

        public RibbonControl Ribbon => MyRibbonControl;

        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops the enclosing scroll viewer from jumping to a tree
            // item when it is selected or focused.
            e.Handled = true;
        }

        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            // Events raised by the UnselectAll calls in the loop below arrive here while the flag
            // is set.
            if (_isUnselecting)
            {
                e.Handled = true;
                return;
            }
            var listBox = e.Source as ListBox;
            // SelectedItem is null when the list was just emptied. The selected device is then
            // cleared, and the loop below unselects every list.
            var currentListBoxItem = listBox?.SelectedItem as RmmBackupDeviceWithJobs;

            if (currentListBoxItem == null)
                _viewModel.SelectedRmmBackupDevice = null;

            // Containers not yet generated come back null and are skipped.
            for (int i = 0; i < ItemsControlCustomerSites.ItemContainerGenerator.Items.Count; i++)
            {
                // Set before any UnselectAll call and only reset after the loop ends.
                _isUnselecting = true;
                var element = ItemsControlCustomerSites.ItemContainerGenerator.ContainerFromIndex(i) as ContentPresenter;
                if (element == null)
                    continue;
                var listBoxItem = FindVisualChild<ListBox>(element);
                if (listBoxItem != null)
                {
                    // The list that contains a device with the same DeviceI3D keeps its selection
                    // and stores the device, and every other list is unselected. For example,
                    // picking device 7 in site B unselects site A's list. When nothing is
                    // selected, comparing to a null id is never true, so all lists are unselected.
                    if (listBoxItem.ItemsSource.Cast<RmmBackupDeviceWithJobs>().Any(x => x.DeviceI3D == currentListBoxItem?.DeviceI3D))
                    {
                        _viewModel.SelectedRmmBackupDevice = currentListBoxItem;
                    }
                    else
                        listBoxItem.UnselectAll();
                }
            }

            _isUnselecting = false;
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first descendant of the requested type,
        /// or null when there is none.
        /// </summary>
        private TChildItem FindVisualChild<TChildItem>(DependencyObject obj)
            where TChildItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);

                if (child is TChildItem item)
                    return item;
                else
                {
                    var childOfChild = FindVisualChild<TChildItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Set before clearing the two list boxes so their SelectionChanged handler ignores the
            // resulting events.
            _isUnselecting = true;
            switch (e.NewValue)
            {
                case RmmBackupDeviceJobHistory history:
                    UpdateJobsListBox.UnselectAll();
                    UnknownJobsListBox.UnselectAll();
                    _viewModel.SelectedRmmBackupJobHistory = history;
                    _isUnselecting = false;
                    break;
                // Selecting a protected item node rather than a job clears any selected job
                // history.
                case RmmBackupProtectedItemModel _:
                    UpdateJobsListBox.UnselectAll();
                    UnknownJobsListBox.UnselectAll();
                    _viewModel.SelectedRmmBackupJobHistory = null;
                    _isUnselecting = false;
                    break;
                // Any other node type changes no selection and only resets the guard.
                default:
                    _isUnselecting = false;
                    break;
            }
        }

        private void HistoryListBoxOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores events raised while another handler is clearing selections.
            if (!(sender is ListBox listBox) || _isUnselecting)
                return;
            _isUnselecting = true;
            switch (listBox.Name)
            {
                case nameof(UpdateJobsListBox):
                    UnknownJobsListBox.UnselectAll();
                    ClearTreeViewSelection(ProtectedItemHistoryTreeView);
                    // SelectedItem is null when the list was emptied, and the cast then passes
                    // null through to the view model.
                    _viewModel.SelectedRmmBackupJobHistory = (RmmBackupDeviceJobHistory) listBox.SelectedItem;
                    _isUnselecting = false;
                    break;
                case nameof(UnknownJobsListBox):
                    UpdateJobsListBox.UnselectAll();
                    ClearTreeViewSelection(ProtectedItemHistoryTreeView); 
                    _viewModel.SelectedRmmBackupJobHistory = (RmmBackupDeviceJobHistory)listBox.SelectedItem;
                    _isUnselecting = false;
                    break;
            }
        }

        /// <summary>
        /// Clears selection on every realized tree item, however deep.
        /// </summary>
        public static void ClearTreeViewSelection(System.Windows.Controls.TreeView tv)
        {
            if (tv != null)
                ClearTreeViewItemsControlSelection(tv.Items, tv.ItemContainerGenerator);
        }

        private static void ClearTreeViewItemsControlSelection(ItemCollection ic, ItemContainerGenerator icg)
        {
            if (ic != null && icg != null)
                for (int i = 0; i < ic.Count; i++)
                {
                    // Only realized containers are touched. Items whose containers were never
                    // generated, such as children of collapsed nodes, are skipped. Each item's
                    // descendants are cleared before the item itself.
                    if ((icg.ContainerFromIndex(i) is TreeViewItem tvi))
                    {
                        ClearTreeViewItemsControlSelection(tvi.Items, tvi.ItemContainerGenerator);

                        tvi.IsSelected = false;
                    }
                }
        }
    }
}
