/*
 * Code-behind for a tree-based file browser. Whenever the DataContext changes it caches the
 * FileBrowserViewModel, and it then passes each tree selection on to that model's SelectedPath. A
 * right-button press focuses the item under the pointer. Scroll-into-view requests are swallowed.
 * Moving the mouse with the left button held starts a drag of the tree's current selection from
 * the Items tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.FileBrowser
{
    /// <summary>
    /// Interaction logic for FileBrowserView.xaml
    /// </summary>
    public partial class FileBrowserView : UserControl
    {
        private FileBrowserViewModel _viewModel;
        public FileBrowserView()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Caches the new DataContext only when it is a FileBrowserViewModel; any other value
        /// leaves the model cached earlier in place.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(this.DataContext is FileBrowserViewModel viewModel))
            {
                return;
            }

            _viewModel = viewModel;
        }

        private void TreeItemOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the element actually hit to its enclosing TreeViewItem, so a press on
            // an inner part of a header still focuses the whole item. Marking the event handled
            // stops it from routing on to other handlers.
            var item = VisualTree.FindParentControl<TreeViewItem>(e.OriginalSource as DependencyObject);

            if (item != null)
            {
                item.Focus();
                e.Handled = true;
            }
        }

        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Handling this to maintain the horizontal position
            e.Handled = true;
        }

        private void TreeItemOnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Only items whose header is a TreeItemViewModel offer a Copy drag; other
                    // items still enter the drag loop, but with no allowed effect. The payload is
                    // the tree's SelectedItem, not necessarily the item under the pointer.
                    if (sender is TreeViewItem { Header: TreeItemViewModel })
                    {
                        DragDrop.DoDragDrop(Items, Items.SelectedItem, DragDropEffects.Copy);
                    }
                    else
                    {
                        DragDrop.DoDragDrop(Items, Items.SelectedItem, DragDropEffects.None);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void TreeItemOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            bool ctrlDown = Keyboard.IsKeyDown(Key.LeftCtrl);
        }

        private void TreeItemOnDrop(object sender, DragEventArgs e)
        {
        }

        private void TreeItemOnSelected(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Items_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Relies on OnDataContextChanged having cached a view model before the first selection
            // change.
            _viewModel.SelectedPath = e.NewValue;
        }
    }
}
