/*
 * Builds the row-cell context menu of a DevExpress grid view from a bound collection. Each item
 * becomes a button bound to Command with the item as its parameter, and an item whose ChildrenPath
 * property yields a non-empty collection becomes a submenu built recursively. Attaching, any
 * dependency property change and any change inside an observable ItemsSource all clear
 * RowCellMenuCustomizations and rebuild it from scratch. Entries from AdditionalItems, which XAML
 * content fills, are appended after the generated ones.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Behaviors
{
    /// <summary>
    /// Content written inside the behavior element in XAML goes into AdditionalItems.
    /// </summary>
    [ContentProperty(nameof(AdditionalItems))]
    public class CreateCellRowContextMenu : Behavior<DataViewBase>
    {
        /// <summary>
        /// Each change callback forwards to an instance handler that rebuilds the menu; only
        /// ItemsSourceChanged uses the old and new values it is given.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(CreateCellRowContextMenu), new PropertyMetadata(null, (s, e) => ((CreateCellRowContextMenu)s).ItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
        public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(CreateCellRowContextMenu), new PropertyMetadata(null, (s, e) => ((CreateCellRowContextMenu)s).DisplayMemberChanged((string)e.OldValue, (string)e.NewValue)));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(CreateCellRowContextMenu), new PropertyMetadata(null, (s, e) => ((CreateCellRowContextMenu)s).CommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue)));
        public static readonly DependencyProperty ChildrenPathProperty = DependencyProperty.Register(nameof(ChildrenPath), typeof(string), typeof(CreateCellRowContextMenu), new PropertyMetadata(null, (s, e) => ((CreateCellRowContextMenu)s).ChildrenPathChanged((string)e.OldValue, (string)e.NewValue)));
        public static readonly DependencyProperty AllowParentClickProperty = DependencyProperty.Register(nameof(AllowParentClick), typeof(bool), typeof(CreateCellRowContextMenu), new PropertyMetadata(false, (s, e) => ((CreateCellRowContextMenu)s).AllowParentClickChanged((bool)e.OldValue, (bool)e.NewValue)));
        public static readonly DependencyProperty AdditionalItemsProperty = DependencyProperty.Register(nameof(AdditionalItems), typeof(ObservableCollection<BarItem>), typeof(CreateCellRowContextMenu), new PropertyMetadata(null, (s, e) => ((CreateCellRowContextMenu)s).AdditionalItemsChanged((ObservableCollection<BarItem>)e.OldValue, (ObservableCollection<BarItem>)e.NewValue)));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string DisplayMember
        {
            get => (string)GetValue(DisplayMemberProperty);
            set => SetValue(DisplayMemberProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string ChildrenPath
        {
            get => (string)GetValue(ChildrenPathProperty);
            set => SetValue(ChildrenPathProperty, value);
        }

        public bool AllowParentClick
        {
            get => (bool)GetValue(AllowParentClickProperty);
            set => SetValue(AllowParentClickProperty, value);
        }

        public ObservableCollection<BarItem> AdditionalItems
        {
            get => (ObservableCollection<BarItem>)GetValue(AdditionalItemsProperty);
            set => SetValue(AdditionalItemsProperty, value);
        }

        /// <summary>
        /// Each instance gets its own list. At this point AssociatedObject is still null, so the
        /// resulting rebuild returns at once. Items added to the list later do not trigger a
        /// rebuild themselves; they are picked up at the next rebuild.
        /// </summary>
        public CreateCellRowContextMenu() => AdditionalItems = new ObservableCollection<BarItem>();

        /// <summary>
        /// The menu is rebuilt first. The CollectionChanged subscription then moves from the old
        /// source to the new one, so only the current source triggers rebuilds.
        /// </summary>
        private void ItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            RecreateContextMenu();

            if (oldValue is INotifyCollectionChanged oldNotifyCollectionChanged)
                oldNotifyCollectionChanged.CollectionChanged -= ItemsSourceOnCollectionChanged;
            if (newValue is INotifyCollectionChanged newNotifyCollectionChanged)
                newNotifyCollectionChanged.CollectionChanged += ItemsSourceOnCollectionChanged;
        }

        /// <summary>
        /// Any change, including a single add, rebuilds the whole menu.
        /// </summary>
        private void ItemsSourceOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs) => RecreateContextMenu();

        private void DisplayMemberChanged(string oldValue, string newValue) => RecreateContextMenu();

        private void CommandChanged(ICommand oldValue, ICommand newValue) => RecreateContextMenu();

        private void AdditionalItemsChanged(ObservableCollection<BarItem> oldValue, ObservableCollection<BarItem> newValue) => RecreateContextMenu();

        private void ChildrenPathChanged(string oldValue, string newValue) => RecreateContextMenu();

        private void AllowParentClickChanged(bool oldValue, bool newValue) => RecreateContextMenu();

        protected override void OnAttached() => RecreateContextMenu();

        /// <summary>
        /// This does nothing until the behavior is attached, because property callbacks can fire
        /// before OnAttached, which then does the first build.
        /// </summary>
        private void RecreateContextMenu()
        {
            if (AssociatedObject == null)
                return;

            // Clearing first makes each rebuild replace the whole menu instead of appending
            // duplicates.
            AssociatedObject.RowCellMenuCustomizations.Clear();

            if (ItemsSource != null)
            {
                var items = BuildHierarchy(ItemsSource);
                // Only generated items that implement IBarManagerControllerAction are added; any
                // other item is dropped.
                AssociatedObject.RowCellMenuCustomizations.AddRange(items.OfType<IBarManagerControllerAction>());
            }

            // These are appended after the generated entries.
            if (AdditionalItems != null)
                AssociatedObject.RowCellMenuCustomizations.AddRange(AdditionalItems);
        }

        /// <summary>
        /// Returns one bar item per source item, in source order. Example with AllowParentClick on:
        /// for the source [A, B], where A has the children [A1, A2], the result is a submenu A
        /// holding button A, a separator, buttons A1 and A2, followed by button B.
        /// </summary>
        private IList<IBarItem> BuildHierarchy(IEnumerable itemsSource)
        {
            var barItems = new List<IBarItem>();
            foreach (var sourceItem in itemsSource)
            {
                // Extract Display Member
                var displayMemberPropertyInfo = sourceItem.GetType().GetProperty(DisplayMember ?? string.Empty);
                // When DisplayMember is null or names no property, the item's ToString() is used;
                // a property that returns null gives null content.
                var displayMember = displayMemberPropertyInfo != null
                    ? displayMemberPropertyInfo.GetValue(sourceItem)?.ToString()
                    : sourceItem.ToString();

                // Check for children
                var childrenPropertyInfo = sourceItem.GetType().GetProperty(ChildrenPath ?? string.Empty);
                // The ChildrenPath property must return an IEnumerable or null, otherwise this
                // cast throws. A missing property or a null value counts as no children.
                var children = childrenPropertyInfo != null ? (IEnumerable)childrenPropertyInfo.GetValue(sourceItem) : null;

                // No children. End of recursiveness
                if (children == null || !children.Cast<object>().Any())
                {
                    // The command receives the data item, not the menu entry, as its parameter.
                    barItems.Add(new BarButtonItem
                    {
                        Content = displayMember,
                        Command = Command,
                        CommandParameter = sourceItem
                    });
                    continue;
                }

                // Children! Recursive
                var subItem = new BarSubItem { Content = displayMember };

                // The submenu itself has no Command, so the parent item can only be chosen through
                // this extra first entry.
                if (AllowParentClick)
                {
                    subItem.Items.Add(new BarButtonItem
                    {
                        Content = displayMember,
                        Command = Command,
                        CommandParameter = sourceItem
                    });
                    // The separator divides the parent's own entry from its children.
                    subItem.Items.Add(new BarItemSeparator());
                }

                // Children are read with the same DisplayMember, ChildrenPath and Command. A child
                // type that lacks these properties falls back to ToString and is given no
                // children.
                subItem.Items.AddRange(BuildHierarchy(children));

                barItems.Add(subItem);
            }

            return barItems;
        }
    }
}
