/*
 * Builds one filter entry for every MyDayWorkItemType value, all selected at start and sorted by
 * display text, and reports the selected types through FilterChanged. A change to a single entry
 * and a click on All or None both take the same path: first the button states are refreshed, then
 * the event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Core;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.MyDay.Converters;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.MyDay;

namespace Bradefen.Controls.MyDay.Controls.Filter {
    public partial class MyDayWorkItemFilter: System.Windows.Controls.UserControl {
        private IList<MyDayTypeFilterViewModel> _filters;

        public event EventHandler<MyDayWorkItemFilterChangedEventArgs> FilterChanged;

        /// <summary>
        /// Builds a new list of the selected types on each call, so an empty list means no type is
        /// selected.
        /// </summary>
        private void InvokeFilterChanged() {
            FilterChanged?.Invoke(this, new MyDayWorkItemFilterChangedEventArgs { 
                SelectedTypes = _filters.Where(f => f.IsSelected)
                    .Select(f => f.Type)
                    .ToList()
            });
        }

        public MyDayWorkItemFilter() {
            this.InitializeComponent();

            // The list must exist before LoadFilters fills it and UpdateButtons reads it.
            _filters = new List<MyDayTypeFilterViewModel>();
            LoadFilters();
            UpdateButtons();
        }

        private void LoadFilters() {
            var filterItems = new List<MyDayTypeFilterViewModel>();
            var converter = new MyDayWorkItemTypeToTextConverter();

            foreach (MyDayWorkItemType workItemType in Enum.GetValues(typeof(MyDayWorkItemType)).Cast<MyDayWorkItemType>()) {
                var filter = new MyDayTypeFilterViewModel {
                    Type = workItemType,
                    IsSelected = true,
                    DisplayText = (string) converter.Convert(workItemType, null, null, null)
                };

                filter.IsSelectedChanged += FilterOnIsSelectedChanged;

                filterItems.Add(filter);
            }

            // Sorting by converted text makes the on-screen order follow the display names rather
            // than the enum order.
            filterItems = filterItems.OrderBy(f => f.DisplayText).ToList();

            _filters.AddRange(filterItems);

            ItemsControl.Items.AddRange(filterItems);
        }

        private void FilterOnIsSelectedChanged(object sender, bool b) {
            UpdateButtons();
            InvokeFilterChanged();
        }

        private void AllButton_OnClick(object sender, RoutedEventArgs e) {
            // The update and event after the loop run even when every entry was already selected.
            _filters.ForEach(f => f.IsSelected = true);
            UpdateButtons();
            InvokeFilterChanged();
        }

        private void NoneButton_OnClick(object sender, RoutedEventArgs e) {
            _filters.ForEach(f => f.IsSelected = false);
            UpdateButtons();
            InvokeFilterChanged();
        }

        private void UpdateButtons() {
            // All stays enabled while any entry is unselected and None while any is selected, so
            // with no entries both are disabled.
            AllButton.IsEnabled = _filters.Any(f => !f.IsSelected);
            NoneButton.IsEnabled = _filters.Any(f => f.IsSelected);
        }
    }

    public class MyDayWorkItemFilterChangedEventArgs {
        public IList<MyDayWorkItemType> SelectedTypes;
    }
}
