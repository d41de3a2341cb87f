/*
 * Once the tree view has loaded, looks for a ScrollViewer below it and turns off CanContentScroll,
 * so the tree scrolls by pixels rather than by item. If no ScrollViewer is found, nothing changes.
 * The lookup runs on each Loaded event.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DocuBoard.WPF.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Behaviors
{
    public class TreeViewFixScrolling : Behavior<TreeView>
    {
        protected override void OnAttached()
        {
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var scrollViewer = VisualTree.FindChildControl<ScrollViewer>(AssociatedObject);
            if (scrollViewer != null)
            {
                scrollViewer.CanContentScroll = false;
            }
        }
    }
}
