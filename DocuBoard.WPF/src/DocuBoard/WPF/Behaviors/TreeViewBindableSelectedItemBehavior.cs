/*
 * Exposes a WPF TreeView's read-only SelectedItem as a bindable property: each SelectedItemChanged
 * event copies the new item into SelectedItem. Setting the property from outside changes the
 * selection only when the value is itself a TreeViewItem. A plain data item set through a binding
 * leaves the tree's selection as it is.
 */
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Behaviors
{
    public class TreeViewBindableSelectedItemBehavior : Behavior<TreeView>
    {
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }


        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(TreeViewBindableSelectedItemBehavior),
            new UIPropertyMetadata(null, OnSelectedItemChanged));

        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item != null)
            {
                item.SetValue(TreeViewItem.IsSelectedProperty, true);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.SelectedItemChanged += OnTreeViewSelectedItemChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.SelectedItemChanged -= OnTreeViewSelectedItemChanged;
            }
        }

        private void OnTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Writing the property here re-enters OnSelectedItemChanged. For an already selected
            // TreeViewItem, setting IsSelected to true again leaves the value unchanged.
            this.SelectedItem = e.NewValue;
        }
    }
}
