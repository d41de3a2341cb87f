/*
 * View model behind the dynamic grid. It holds the column definitions, the rows, the selection and
 * a header, and raises change notifications through Caliburn's Set. ShowDetails passes the
 * selected row to the callback given by the creator. AdditionalData is a plain bag that this class
 * never reads.
 */
using System;
using System.Collections.Generic;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.DynamicGridView
{
    public class DynamicGridViewModel : Screen
    {
        private readonly Action<object> _detailsRequested;

        private DisplayColumn[] _columns;
        private BindableCollection<object> _items;
        private object _selectedItem;
        private DynamicHeader _header;

        public DynamicGridViewModel(DisplayColumn[] columns, Action<object> detailsRequested, Dictionary<string, object> additionalData)
        {
            Columns = columns;
            AdditionalData = additionalData;
            _detailsRequested = detailsRequested;
            // Items starts as an empty collection, never null.
            Items = new BindableCollection<object>();
        }

        public DisplayColumn[] Columns
        {
            get => _columns;
            // The view rebuilds grid columns only when its DataContext changes, not when this
            // setter is called.
            set => Set(ref _columns, value);
        }

        public BindableCollection<object> Items
        {
            get => _items;
            set => Set(ref _items, value);
        }

        public object SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }

        public DynamicHeader Header
        {
            get => _header;
            set => Set(ref _header, value);
        }

        public Dictionary<string, object> AdditionalData { get; set; }

        public void ShowDetails()
        {
            // SelectedItem may be null when no row is selected; the callback receives it as is.
            _detailsRequested(SelectedItem);
        }
    }
}
