using DevExpress.Xpf.Editors.Settings;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.DataExplorer.DynamicGridView
{
    /// <summary>
    /// One grid column definition. Null settings, style or converter fall back to the grid's own
    /// behaviour; a null width keeps the grid's width and a null group index leaves the column
    /// ungrouped.
    /// </summary>
    public class DisplayColumn
    {
        /// <summary>
        /// Columns are read-only unless isEditable is passed as true.
        /// </summary>
        public DisplayColumn(string header, string fieldName, BaseEditSettings settings = null, bool isEditable = false, Style cellStyle = null, IValueConverter valueConverter = null, int? groupIndex = null, double? width = null)
        {
            Settings = settings;
            Header = header;
            FieldName = fieldName;
            IsEditable = isEditable;
            CellStyle = cellStyle;
            ValueConverter = valueConverter;
            GroupIndex = groupIndex;
            Width = width;
        }

        public BaseEditSettings Settings { get; set; }

        public string Header { get; set; }

        public string FieldName { get; set; }

        public bool IsEditable { get; set; }

        public Style CellStyle { get; set; }

        public IValueConverter ValueConverter { get; set; }

        public int? GroupIndex { get; set; }

        public double? Width { get; set; }
    }
}
