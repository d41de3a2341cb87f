/*
 * Describes one column for the dynamic grid. The view reads these settings and builds a DevExpress
 * GridColumn from each.
 */
using DevExpress.Xpf.Editors.Settings;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.DataExplorer.DynamicGridView
{
    public class DisplayColumn
    {
        /// <summary>
        /// Columns are read-only unless isEditable is passed as true.
        /// </summary>
        /// <param name="converter">another name for valueConverter; columnWidth and visibleWidth for width</param>
        /// <param name="isMinWidth">false keeps the column at its width; so does showBestFit false</param>
        public DisplayColumn(string header, string fieldName, BaseEditSettings settings = null, bool isEditable = false, Style cellStyle = null, IValueConverter valueConverter = null, int? groupIndex = null, double? width = null,
            IValueConverter converter = null, bool visible = true, double? minWidth = null, bool isMinWidth = true, double? columnWidth = null, double? visibleWidth = null, bool showBestFit = true, double? maxWidth = null)
        {
            Settings = settings;
            Header = header;
            FieldName = fieldName;
            IsEditable = isEditable;
            CellStyle = cellStyle;
            // When both converters are given, valueConverter wins.
            ValueConverter = valueConverter ?? converter;
            GroupIndex = groupIndex;
            // The first non-null value wins. For example, width null, columnWidth 120 and
            // visibleWidth 80 give 120.
            Width = width ?? columnWidth ?? visibleWidth;
            Visible = visible;
            MinWidth = minWidth;
            MaxWidth = maxWidth;
            // For example, isMinWidth true and showBestFit false give FixedWidth true; only both
            // true leave it false.
            FixedWidth = !isMinWidth || !showBestFit;
        }

        public BaseEditSettings Settings { get; set; }

        public string Header { get; set; }

        /// <summary>
        /// Used as the binding path of the grid cell.
        /// </summary>
        public string FieldName { get; set; }

        public bool IsEditable { get; set; }

        public Style CellStyle { get; set; }

        public IValueConverter ValueConverter { get; set; }

        public int? GroupIndex { get; set; }

        /// <summary>
        /// Null leaves the grid's own width; the view sets Width, MinWidth, MaxWidth and GroupIndex
        /// only when they have a value.
        /// </summary>
        public double? Width { get; set; }

        public bool Visible { get; set; }

        public double? MinWidth { get; set; }

        public double? MaxWidth { get; set; }

        public bool FixedWidth { get; set; }
    }
}
