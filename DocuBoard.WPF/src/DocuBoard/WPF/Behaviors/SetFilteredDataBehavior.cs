/*
 * Publishes in the bindable FilteredItems property the rows a DevExpress grid shows after
 * filtering. When ItemsSource changes, FilteredItems is reset to the whole source if that source
 * is an IList. If the source raises PropertyChanged, the behavior also subscribes and queues the
 * matching unsubscribe in a list of detach actions. A filter change recomputes the list at once; a
 * source property change recomputes it later through the dispatcher.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System;

namespace DocuBoard.WPF.Behaviors
{
    public class SetFilteredDataBehavior : Behavior<GridControl>
    {
        /// <summary>
        /// Holds the undo steps for subscriptions to the current items source. They are run and
        /// emptied when the source changes and on detach, so at most one source stays subscribed.
        /// </summary>
        private readonly List<Action> _deattachActions = new List<Action>();

        public IList FilteredItems
        {
            get { return (IList)GetValue(FilteredItemsProperty); }
            set { SetValue(FilteredItemsProperty, value); }
        }

        /// <summary>
        /// The metadata is static, so the default empty list is one instance shared by every
        /// behavior until a value is set.
        /// </summary>
        private static FrameworkPropertyMetadata tableViewmetadata = new FrameworkPropertyMetadata(new List<object>(), FrameworkPropertyMetadataOptions.Journal);

        public static readonly DependencyProperty FilteredItemsProperty =
            DependencyProperty.Register(nameof(FilteredItems), typeof(IList), typeof(SetFilteredDataBehavior), tableViewmetadata);

        protected override void OnAttached()
        {
            AssociatedObject.FilterChanged += AssociatedObjectOnFilterChanged;
            AssociatedObject.ItemsSourceChanged += AssociatedObjectOnItemsSourceChanged;
        }

        private void AssociatedObjectOnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs itemsSourceChangedEventArgs)
        {
            RunDeattachActions();

            // This is null when the new source is not an IList, for example a plain IEnumerable.
            FilteredItems = AssociatedObject.ItemsSource as IList;
            
            var adaptedTarget = AssociatedObject.ItemsSource;
            if (adaptedTarget is INotifyPropertyChanged propertyChangedItem)
            {
                propertyChangedItem.PropertyChanged += PropertyChanged_PropertyChanged;
                _deattachActions.Add(() => propertyChangedItem.PropertyChanged -= PropertyChanged_PropertyChanged);
            }
        }

        private void PropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A property change on the source recomputes the result from the grid's active filter
            // once the grid has taken in the change.
            AssociatedObject.Dispatcher.BeginInvoke(new Action(() =>
            {
                // AssociatedObject is null if the behavior was detached before the queued callback
                // ran.
                if (AssociatedObject != null)
                    FilteredItems = GetFilteredData();
            }));
        }

        private void RunDeattachActions()
        {
            foreach (var action in _deattachActions)
            {
                action?.Invoke();
            }

            _deattachActions.Clear();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.FilterChanged -= AssociatedObjectOnFilterChanged;
            AssociatedObject.ItemsSourceChanged -= AssociatedObjectOnItemsSourceChanged;
            RunDeattachActions();
        }

        private void AssociatedObjectOnFilterChanged(object sender, RoutedEventArgs routedEventArgs)
        {
            var data = GetFilteredData();
            FilteredItems = data;
        }

        /// <summary>
        /// Visible row order is kept; group rows are left out, and data rows of collapsed groups are
        /// included.
        /// </summary>
        private List<object> GetFilteredData()
        {
            var data = new List<object>();

            // Data row handles run from 0 in display order, also inside collapsed groups.
            for (int rowHandle = 0; AssociatedObject.IsValidRowHandle(rowHandle); rowHandle++)
            {
                // Example: a filter that leaves three rows gives the handles 0, 1 and 2.
                // IsValidRowHandle(3) is false and ends the loop with three items.
                data.Add(AssociatedObject.GetRow(rowHandle));
            }

            return data;
        }
    }
}
