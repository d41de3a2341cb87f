/*
 * Builds the DevExpress grid's columns from the view model's DisplayColumn array each time the
 * DataContext changes. Columns are rebuilt only on that event. A search button switches the search
 * panel between always shown and the default mode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.DataExplorer.DynamicGridView
{
    public partial class DynamicGridView : UserControl
    {
        /// <summary>
        /// Null whenever the DataContext is not a DynamicGridViewModel.
        /// </summary>
        public DynamicGridViewModel CurrentViewModel => DataContext as DynamicGridViewModel;

        public DynamicGridView()
        {
            InitializeComponent();
        }

        private void DynamicGridView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null or foreign DataContext leaves the existing columns in place.
            if (CurrentViewModel is not null)
            {
                RefreshColumns();
            }
        }

        private void RefreshColumns()
        {
            // Clearing first keeps a rebuild from adding the columns twice; null Columns then
            // leaves the grid with no columns.
            Grid.Columns.Clear();

            if (CurrentViewModel.Columns is null)
            {
                return;
            }

            foreach (var column in CurrentViewModel.Columns)
            {
                // Editability is inverted into ReadOnly, and each cell binds to FieldName through
                // the optional converter.
                var gridColumn = new GridColumn
                {
                    EditSettings = column.Settings,
                    Header = column.Header,
                    Binding = new Binding(column.FieldName) { Converter = column.ValueConverter },
                    ReadOnly = !column.IsEditable,
                    CellStyle = column.CellStyle,
                    Visible = column.Visible,
                    FixedWidth = column.FixedWidth
                };

                // Optional sizes are applied only when set, so unset ones keep the grid's
                // defaults.
                if (column.MinWidth.HasValue)
                {
                    gridColumn.MinWidth = column.MinWidth.Value;
                }

                if (column.MaxWidth.HasValue)
                {
                    gridColumn.MaxWidth = column.MaxWidth.Value;
                }

                if (column.Width.HasValue)
                {
                    gridColumn.Width = column.Width.Value;
                }

                if (column.GroupIndex.HasValue)
                {
                    gridColumn.GroupIndex = column.GroupIndex.Value;
                }

                Grid.Columns.Add(gridColumn);
            }
        }

        private void SearchButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The first click forces the panel to Always.
            if (TableView.ShowSearchPanelMode != ShowSearchPanelMode.Always)
            {
                TableView.ShowSearchPanelMode = ShowSearchPanelMode.Always;
                return;
            }

            // The second click passes through Never, which hides the panel, and then returns to
            // Default.
            TableView.ShowSearchPanelMode = ShowSearchPanelMode.Never;
            TableView.ShowSearchPanelMode = ShowSearchPanelMode.Default;
        }
    }
}
