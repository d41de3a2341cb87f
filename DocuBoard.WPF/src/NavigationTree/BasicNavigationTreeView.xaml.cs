/*
 * Code-behind for a tree-view user control that exposes two dependency properties and handles
 * mouse, focus, drag and selection events on its tree items. A right mouse press moves focus to
 * the tree item under the pointer. Dragging with the left button held starts a drag of the
 * selected item of the `Items` element. Selection events are stopped at the item that raised them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree
{
    public partial class BasicNavigationTreeView : UserControl
    {
        public BasicNavigationTreeView()
        {
            this.InitializeComponent();
        }

        #region DependencyProperties
        
        /// <summary>
        /// The shared default gives every tree item 2 units of space above and below and none at
        /// the sides, unless `TreeItemMargin` is set.
        /// </summary>
        private static PropertyMetadata marginMetadata = new PropertyMetadata
        {
            DefaultValue = new Thickness(0, 2, 0, 2)
        };

        public static readonly DependencyProperty TreeItemMarginProperty =
            DependencyProperty.Register(nameof(TreeItemMargin), typeof(Thickness), typeof(BasicNavigationTreeView),
                marginMetadata);

        public Thickness TreeItemMargin
        {
            get => (Thickness)this.GetValue(TreeItemMarginProperty);
            set => this.SetValue(TreeItemMarginProperty, value);
        }

        /// <summary>
        /// `ShowImage` defaults to true, so images are shown unless a consumer sets it to false.
        /// </summary>
        private static PropertyMetadata showImageMetadata = new PropertyMetadata
        {
            DefaultValue = true
        };

        public static readonly DependencyProperty ShowImageProperty =
            DependencyProperty.Register(nameof(ShowImage), typeof(bool), typeof(BasicNavigationTreeView),
                showImageMetadata);

        public bool ShowImage
        {
            get => (bool)this.GetValue(ShowImageProperty);
            set => this.SetValue(ShowImageProperty, value);
        }

        #endregion

        private void TreeItemOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // `FindParentControl` resolves the `TreeViewItem` for the element that was actually
            // clicked. When none is found, the event is left untouched and continues as normal.
            var currentTreeItem = VisualTree.FindParentControl<TreeViewItem>(e.OriginalSource as DependencyObject);

            if (currentTreeItem is { })
            {
                // Focus goes to the right-clicked item before anything else handles the press.
                // Marking this preview event handled keeps ordinary handlers of the matching
                // right-button event from running.
                currentTreeItem.Focus();
                e.Handled = true;
            }
        }
        private void TreeItemOnMouseMove(object sender, MouseEventArgs e)
        {
            try 
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // The drag payload is always `Items.SelectedItem`, not the item under the
                    // pointer. Only a `TreeViewItem` whose header is a `TreeItemViewModel` offers
                    // Copy. Any other sender starts a drag with no allowed effect.
                    if (sender is TreeViewItem && (sender as TreeViewItem).Header is TreeItemViewModel)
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
            Keyboard.IsKeyDown(Key.LeftCtrl);
        }

        private void TreeItemOnDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// `Selected` is a bubbling routed event. Marking it handled keeps the selection of an
        /// inner item from reaching handlers on outer items and parents.
        /// </summary>
        private void TreeItemOnSelected(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
