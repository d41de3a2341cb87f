/*
 * Connects this view to a CustomCategoryLayoutViewModel and turns the view model's layout requests
 * into calls on the DynamicLayout control. Whenever DataContext changes, the four request events
 * move from the old view model to the new one. Restore reads a layout from bytes, refresh asks the
 * layout to update its view model, and save serializes the current layout and returns the bytes
 * through OnLayoutBytesReceived. After loading, every change to the layout's available items
 * recomputes whether any LayoutGroup is among them and writes that to
 * HasLayoutGroupsInAvailableItems. Ribbon exposes MyRibbon for merging.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Collections.Specialized;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using DocuBoard.WPF.Views.DynamicLayoutControl;
using DevExpress.Xpf.LayoutControl;

namespace DocuBoard.WPF.Views.CustomCategory
{
    /// <summary>
    /// Interaction logic for CustomCategoryLayoutView.xaml
    /// </summary>
    public partial class CustomCategoryLayoutView : UserControl, IHaveRibbonToMerge
    {
        public CustomCategoryLayoutView()
        {
            InitializeComponent();
            // Both handlers are attached before any view model is set, so the first DataContext
            // assignment already wires up the request events.
            DataContextChanged += OnDataContextChanged;
            Loaded += OnLoaded;
        }

        public RibbonControl Ribbon => MyRibbon;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unsubscribing the old view model stops a replaced view model from still driving this
            // view's layout.
            if (e.OldValue is CustomCategoryLayoutViewModel oldViewModel)
            {
                oldViewModel.RestoreLayoutRequested -= OnRestoreLayoutRequested;
                oldViewModel.RefreshLayoutRequested -= OnRefreshLayoutRequested;
                oldViewModel.SaveLayoutRequested -= OnSaveLayoutRequested;
                oldViewModel.CleanupAvailableItemsRequested -= OnCleanupAvailableItemsRequested;
            }

            if (e.NewValue is CustomCategoryLayoutViewModel newViewModel)
            {
                newViewModel.RestoreLayoutRequested += OnRestoreLayoutRequested;
                newViewModel.RefreshLayoutRequested += OnRefreshLayoutRequested;
                newViewModel.SaveLayoutRequested += OnSaveLayoutRequested;
                newViewModel.CleanupAvailableItemsRequested += OnCleanupAvailableItemsRequested;
            }
        }

        /// <summary>
        /// Does nothing when DynamicLayout is null.
        /// </summary>
        private void OnRestoreLayoutRequested(object sender, byte[] layout)
        {
            DynamicLayout?.ReadLayoutFromByteArray(layout);
        }

        private async void OnRefreshLayoutRequested(object sender, EventArgs e)
        {
            await DynamicLayout?.UpdateViewModel();
        }

        /// <summary>
        /// The save is a round trip: the view model raises the request, and this view produces the
        /// bytes from the live layout and passes them back.
        /// </summary>
        private async void OnSaveLayoutRequested(object sender, byte[] layout)
        {
            if (DynamicLayout == null)
            {
                return;
            }

            var layoutBytes = DynamicLayout.WriteLayoutToByteArray();

            if (DataContext is CustomCategoryLayoutViewModel viewModel)
            {
                await viewModel.OnLayoutBytesReceived(layoutBytes);
            }
        }

        private void OnCleanupAvailableItemsRequested(object sender, EventArgs e)
        {
            // The flag is recomputed directly after cleanup, so it is current even when Loaded has
            // not yet subscribed to the collection.
            DynamicLayout?.CleanupAvailableItems();
            UpdateHasLayoutGroups();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Subscribe to available items changes to update HasLayoutGroupsInAvailableItems
            INotifyCollectionChanged availableItems = DynamicLayout?.AvailableItems;
            // The subscription is skipped when DynamicLayout or its AvailableItems is null, and
            // the flag is then only set by the initial update and by cleanup.
            if (availableItems != null)
            {
                availableItems.CollectionChanged += OnAvailableItemsCollectionChanged;
            }
            // Initial update
            UpdateHasLayoutGroups();
        }

        private void OnAvailableItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateHasLayoutGroups();
        }

        /// <summary>
        /// Leaves the flag unchanged unless both a matching view model and DynamicLayout exist; for
        /// example, items holding two LayoutItems and one LayoutGroup set it to true, and an empty
        /// collection sets it to false.
        /// </summary>
        private void UpdateHasLayoutGroups()
        {
            if (DataContext is CustomCategoryLayoutViewModel viewModel && DynamicLayout != null)
            {
                var hasLayoutGroups = DynamicLayout.AvailableItems.OfType<LayoutGroup>().Any();
                viewModel.HasLayoutGroupsInAvailableItems = hasLayoutGroups;
            }
        }
    }
}
