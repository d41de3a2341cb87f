/*
 * Keeps a DevExpress TableView's columns best-fitted to their content by calling BestFitColumns
 * when the view loads, when the grid's items source is replaced, and whenever that source raises
 * CollectionChanged. The behavior holds on to the current source in a field so that it can
 * unsubscribe when the source is replaced or the behavior is detached.
 */
using System.Collections.Specialized;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.Behaviors;

public class BestFitAllColumns : Behavior<TableView>
{
    /// <summary>
    /// Source whose CollectionChanged is currently subscribed; it is null when the grid's
    /// ItemsSource does not implement INotifyCollectionChanged.
    /// </summary>
    private INotifyCollectionChanged _lastItemsSource;

    protected override void OnAttached()
    {
        AssociatedObject.Grid.ItemsSourceChanged += GridOnItemsSourceChanged;
        AssociatedObject.Loaded += TableViewOnLoaded;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Grid.ItemsSourceChanged -= GridOnItemsSourceChanged;
        AssociatedObject.Loaded -= TableViewOnLoaded;
        // Unsubscribe from the tracked source so that later changes to it no longer refit columns
        // of a view this behavior has left.
        if (_lastItemsSource != null)
        {
            _lastItemsSource.CollectionChanged -= LastItemsSourceOnCollectionChanged;
            _lastItemsSource = null;
        }
    }

    private void GridOnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs itemsSourceChangedEventArgs)
    {
        // The old source is unsubscribed first, so that edits to a collection the grid no longer
        // shows do not trigger refits.
        if (_lastItemsSource != null)
        {
            _lastItemsSource.CollectionChanged -= LastItemsSourceOnCollectionChanged;
        }

        _lastItemsSource = AssociatedObject.Grid?.ItemsSource as INotifyCollectionChanged;
        if (_lastItemsSource != null)
        {
            _lastItemsSource.CollectionChanged += LastItemsSourceOnCollectionChanged;
        }

        AssociatedObject.BestFitColumns();
    }

    private void TableViewOnLoaded(object sender, RoutedEventArgs e)
    {
        AssociatedObject.BestFitColumns();
    }

    private void LastItemsSourceOnCollectionChanged(object sender,
        NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
        AssociatedObject.BestFitColumns();
    }
}
