/*
 * Expands all groups of the view's grid once the view has loaded. If the grid has no ItemsSource
 * at that point, it also waits for the first ItemsSourceChanged, expands again and unsubscribes,
 * so groups are open once data arrives. Later source changes are not handled.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Behaviors
{
    public class ExpandTableViewGroups : Behavior<TableView>
    {
        protected override void OnAttached() => AssociatedObject.Loaded += AssociatedObjectOnLoaded;

        protected override void OnDetaching()
        {
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            var grid = AssociatedObject.Grid;
            if (grid != null)
                grid.ItemsSourceChanged -= AssociatedObjectGridOnItemsSourceChanged;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (AssociatedObject.Grid.ItemsSource == null)
                AssociatedObject.Grid.ItemsSourceChanged += AssociatedObjectGridOnItemsSourceChanged;

            AssociatedObject.Grid.ExpandAllGroups();
        }

        private void AssociatedObjectGridOnItemsSourceChanged(
            object sender,
            ItemsSourceChangedEventArgs itemsSourceChangedEventArgs)
        {
            // Removing the handler before expanding makes it run only once.
            AssociatedObject.Grid.ItemsSourceChanged -= AssociatedObjectGridOnItemsSourceChanged;
            AssociatedObject.Grid.ExpandAllGroups();
        }
    }
}
