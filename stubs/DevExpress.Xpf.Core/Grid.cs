// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the data grid, the tree list,
// their views and columns, as plain WPF controls with the members DocuBoard uses.

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode { None, AddNew, KeepOld, RemoveOld }
    public enum MultiSelectMode { None, Row, Cell, MultipleRow }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum GridViewNavigationStyle { Row, Cell, None }
    public enum FilterPanelMode { Classic, Compact }
    public enum ShowSearchPanelMode { Default, Always, Never }
    public enum TreeDerivationMode { Selfreference, HierarchicalDataTemplate, ChildNodesSelector }

    public abstract class ColumnBase : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register("FieldName", typeof(string), typeof(ColumnBase));
        public string FieldName { get { return (string)GetValue(FieldNameProperty); } set { SetValue(FieldNameProperty, value); } }
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ColumnBase));
        public object Header { get { return (object)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(ColumnBase), new PropertyMetadata(double.NaN));
        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(ColumnBase), new PropertyMetadata(0d));
        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }
        public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(ColumnBase), new PropertyMetadata(double.PositiveInfinity));
        public double MaxWidth { get { return (double)GetValue(MaxWidthProperty); } set { SetValue(MaxWidthProperty, value); } }
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register("Visible", typeof(bool), typeof(ColumnBase), new PropertyMetadata(true));
        public bool Visible { get { return (bool)GetValue(VisibleProperty); } set { SetValue(VisibleProperty, value); } }
        public static readonly DependencyProperty SortModeProperty = DependencyProperty.Register("SortMode", typeof(ColumnSortMode), typeof(ColumnBase));
        public ColumnSortMode SortMode { get { return (ColumnSortMode)GetValue(SortModeProperty); } set { SetValue(SortModeProperty, value); } }
        public static readonly DependencyProperty UnboundTypeProperty = DependencyProperty.Register("UnboundType", typeof(UnboundColumnType), typeof(ColumnBase));
        public UnboundColumnType UnboundType { get { return (UnboundColumnType)GetValue(UnboundTypeProperty); } set { SetValue(UnboundTypeProperty, value); } }
        public static readonly DependencyProperty ColumnFilterModeProperty = DependencyProperty.Register("ColumnFilterMode", typeof(ColumnFilterMode), typeof(ColumnBase));
        public ColumnFilterMode ColumnFilterMode { get { return (ColumnFilterMode)GetValue(ColumnFilterModeProperty); } set { SetValue(ColumnFilterModeProperty, value); } }
        public static readonly DependencyProperty AllowColumnMRUFilterListProperty = DependencyProperty.Register("AllowColumnMRUFilterList", typeof(bool?), typeof(ColumnBase));
        public bool? AllowColumnMRUFilterList { get { return (bool?)GetValue(AllowColumnMRUFilterListProperty); } set { SetValue(AllowColumnMRUFilterListProperty, value); } }
        public static readonly DependencyProperty AllowSortingProperty = DependencyProperty.Register("AllowSorting", typeof(bool?), typeof(ColumnBase));
        public bool? AllowSorting { get { return (bool?)GetValue(AllowSortingProperty); } set { SetValue(AllowSortingProperty, value); } }
        public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register("ReadOnly", typeof(bool), typeof(ColumnBase));
        public bool ReadOnly { get { return (bool)GetValue(ReadOnlyProperty); } set { SetValue(ReadOnlyProperty, value); } }
        public static readonly DependencyProperty FixedWidthProperty = DependencyProperty.Register("FixedWidth", typeof(bool), typeof(ColumnBase));
        public bool FixedWidth { get { return (bool)GetValue(FixedWidthProperty); } set { SetValue(FixedWidthProperty, value); } }
        public static readonly DependencyProperty HorizontalHeaderContentAlignmentProperty = DependencyProperty.Register("HorizontalHeaderContentAlignment", typeof(HorizontalAlignment), typeof(ColumnBase));
        public HorizontalAlignment HorizontalHeaderContentAlignment { get { return (HorizontalAlignment)GetValue(HorizontalHeaderContentAlignmentProperty); } set { SetValue(HorizontalHeaderContentAlignmentProperty, value); } }
        public static readonly DependencyProperty CellTemplateProperty = DependencyProperty.Register("CellTemplate", typeof(DataTemplate), typeof(ColumnBase));
        public DataTemplate CellTemplate { get { return (DataTemplate)GetValue(CellTemplateProperty); } set { SetValue(CellTemplateProperty, value); } }
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(ColumnBase));
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
        public object HeaderCaption { get { return Header ?? FieldName; } }
        public static readonly DependencyProperty DisplayTemplateProperty = DependencyProperty.Register("DisplayTemplate", typeof(ControlTemplate), typeof(ColumnBase));
        public ControlTemplate DisplayTemplate { get { return (ControlTemplate)GetValue(DisplayTemplateProperty); } set { SetValue(DisplayTemplateProperty, value); } }
        public static readonly DependencyProperty EditTemplateProperty = DependencyProperty.Register("EditTemplate", typeof(ControlTemplate), typeof(ColumnBase));
        public ControlTemplate EditTemplate { get { return (ControlTemplate)GetValue(EditTemplateProperty); } set { SetValue(EditTemplateProperty, value); } }
        public static readonly DependencyProperty EditSettingsProperty = DependencyProperty.Register("EditSettings", typeof(BaseEditSettings), typeof(ColumnBase));
        public BaseEditSettings EditSettings { get { return (BaseEditSettings)GetValue(EditSettingsProperty); } set { SetValue(EditSettingsProperty, value); } }
    }

    public class GridColumn : ColumnBase
    {
        public static readonly DependencyProperty GroupIndexProperty = DependencyProperty.Register("GroupIndex", typeof(int), typeof(GridColumn), new PropertyMetadata(-1));
        public int GroupIndex { get { return (int)GetValue(GroupIndexProperty); } set { SetValue(GroupIndexProperty, value); } }
        public static readonly DependencyProperty CellStyleProperty = DependencyProperty.Register("CellStyle", typeof(Style), typeof(GridColumn));
        public Style CellStyle { get { return (Style)GetValue(CellStyleProperty); } set { SetValue(CellStyleProperty, value); } }
        public System.Windows.Data.BindingBase Binding { get; set; }
        public bool IsGrouped { get { return GroupIndex >= 0; } }
        public static readonly DependencyProperty AllowGroupingProperty = DependencyProperty.Register("AllowGrouping", typeof(bool?), typeof(GridColumn));
        public bool? AllowGrouping { get { return (bool?)GetValue(AllowGroupingProperty); } set { SetValue(AllowGroupingProperty, value); } }
        public static readonly DependencyProperty IsSmartProperty = DependencyProperty.Register("IsSmart", typeof(bool), typeof(GridColumn));
        public bool IsSmart { get { return (bool)GetValue(IsSmartProperty); } set { SetValue(IsSmartProperty, value); } }
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
    }

    public abstract class DataControlBase : Control
    {
        public const int InvalidRowHandle = int.MinValue;
        int _dataUpdateDepth;
        public void BeginDataUpdate() { _dataUpdateDepth++; }
        public void EndDataUpdate() { if (_dataUpdateDepth > 0) _dataUpdateDepth--; }
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(DataControlBase), new PropertyMetadata(null, OnItemsSourceChanged));
        public object ItemsSource { get { return GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DataControlBase)d;
            var handler = control.ItemsSourceChanged;
            if (handler != null)
                handler(control, new ItemsSourceChangedEventArgs(e.OldValue, e.NewValue));
        }
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataControlBase), new PropertyMetadata(null, OnSelectedItemChanged));
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DataControlBase)d;
            var handler = control.SelectedItemChanged;
            if (handler != null)
                handler(control, new SelectedItemChangedEventArgs(e.OldValue, e.NewValue));
        }
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IList), typeof(DataControlBase));
        public IList SelectedItems { get { return (IList)GetValue(SelectedItemsProperty); } set { SetValue(SelectedItemsProperty, value); } }
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(MultiSelectMode), typeof(DataControlBase));
        public MultiSelectMode SelectionMode { get { return (MultiSelectMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register("AutoGenerateColumns", typeof(AutoGenerateColumnsMode), typeof(DataControlBase));
        public AutoGenerateColumnsMode AutoGenerateColumns { get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsProperty); } set { SetValue(AutoGenerateColumnsProperty, value); } }
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.Register("ShowBorder", typeof(bool), typeof(DataControlBase), new PropertyMetadata(true));
        public bool ShowBorder { get { return (bool)GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }
        public static readonly DependencyProperty ShowLoadingPanelProperty = DependencyProperty.Register("ShowLoadingPanel", typeof(bool), typeof(DataControlBase));
        public bool ShowLoadingPanel { get { return (bool)GetValue(ShowLoadingPanelProperty); } set { SetValue(ShowLoadingPanelProperty, value); } }
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(DataViewBase), typeof(DataControlBase), new PropertyMetadata(null, OnViewChanged));
        public DataViewBase View { get { return (DataViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var oldView = e.OldValue as DataViewBase;
            if (oldView != null)
                oldView.DataControl = null;
            var newView = e.NewValue as DataViewBase;
            if (newView != null)
                newView.DataControl = (DataControlBase)d;
        }
        public IList Rows
        {
            get
            {
                var list = ItemsSource as IList;
                if (list != null)
                    return list;
                var items = new ArrayList();
                var enumerable = ItemsSource as IEnumerable;
                if (enumerable != null)
                    foreach (var item in enumerable)
                        items.Add(item);
                return items;
            }
        }
        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register("CurrentItem", typeof(object), typeof(DataControlBase));
        public object CurrentItem { get { return (object)GetValue(CurrentItemProperty); } set { SetValue(CurrentItemProperty, value); } }
        public static readonly DependencyProperty CurrentColumnProperty = DependencyProperty.Register("CurrentColumn", typeof(ColumnBase), typeof(DataControlBase));
        public ColumnBase CurrentColumn { get { return (ColumnBase)GetValue(CurrentColumnProperty); } set { SetValue(CurrentColumnProperty, value); } }
        public static readonly DependencyProperty FilterStringProperty = DependencyProperty.Register("FilterString", typeof(string), typeof(DataControlBase));
        public string FilterString { get { return (string)GetValue(FilterStringProperty); } set { SetValue(FilterStringProperty, value); } }
        public object CurrentCellValue { get { return GetCellValue(FindRow(CurrentItem ?? SelectedItem), CurrentColumn == null ? null : CurrentColumn.FieldName); } }
        public int VisibleRowCount { get { return Rows.Count; } }
        public object GetFocusedRow() { return CurrentItem ?? SelectedItem; }
        public object GetFocusedValue() { return CurrentCellValue; }
        public int GetListIndexByRowHandle(int rowHandle) { return IsValidRowHandle(rowHandle) ? rowHandle : -1; }
        public int GetRowHandleByVisibleIndex(int visibleIndex) { return IsValidRowHandle(visibleIndex) ? visibleIndex : InvalidRowHandle; }
        public bool IsGroupRowHandle(int rowHandle) { return rowHandle < 0 && rowHandle != InvalidRowHandle; }
        public object GetCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName))
                return null;
            var property = row.GetType().GetProperty(fieldName);
            return property == null ? null : property.GetValue(row, null);
        }
        public void SetCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName))
                return;
            var property = row.GetType().GetProperty(fieldName);
            if (property != null && property.CanWrite)
                property.SetValue(row, value, null);
        }
        public void RefreshData()
        {
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(ItemsSource);
            if (view != null)
                view.Refresh();
        }
        public void RefreshRow(int rowHandle) { RefreshData(); }
        public void PopulateColumns() { }
        public event RoutedEventHandler FilterChanged;
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < Rows.Count; }
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null; }
        public int FindRow(object row) { var index = row == null ? -1 : Rows.IndexOf(row); return index < 0 ? InvalidRowHandle : index; }
        public event ItemsSourceChangedEventHandler ItemsSourceChanged;
        public event SelectedItemChangedEventHandler SelectedItemChanged;
        public event GridSelectionChangedEventHandler SelectionChanged;
        public event AutoGeneratingColumnEventHandler AutoGeneratingColumn;
    }

    [ContentProperty("Columns")]
    public class GridControl : DataControlBase
    {
        public GridControl() { Columns = new GridColumnCollection(); }
        public GridColumnCollection Columns { get; }
        public event RoutedEventHandler StartGrouping;
        public void ExpandAllGroups() { }
        public int GroupCount { get { var count = 0; foreach (var column in Columns) if (column.IsGrouped) count++; return count; } }
        public bool IsGrouped { get { return GroupCount > 0; } }
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event GridColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>Writes each column's field name, width, visibility and grouping as XML.</summary>
        public void SaveLayoutToStream(System.IO.Stream stream)
        {
            var root = new System.Xml.Linq.XElement("Layout");
            foreach (var column in Columns)
                root.Add(new System.Xml.Linq.XElement("Column", new System.Xml.Linq.XAttribute("FieldName", column.FieldName ?? string.Empty),
                    new System.Xml.Linq.XAttribute("Width", column.Width.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                    new System.Xml.Linq.XAttribute("Visible", column.Visible), new System.Xml.Linq.XAttribute("GroupIndex", column.GroupIndex)));
            root.Save(stream);
        }

        /// <summary>Gives the columns named in the XML their stored width, visibility and grouping.</summary>
        public void RestoreLayoutFromStream(System.IO.Stream stream)
        {
            foreach (var element in System.Xml.Linq.XElement.Load(stream).Elements("Column"))
            {
                foreach (var column in Columns)
                {
                    if (column.FieldName != (string)element.Attribute("FieldName"))
                        continue;
                    column.Width = double.Parse((string)element.Attribute("Width"), System.Globalization.CultureInfo.InvariantCulture);
                    column.Visible = (bool)element.Attribute("Visible");
                    column.GroupIndex = (int)element.Attribute("GroupIndex");
                }
            }
        }
    }

    public abstract class DataViewBase : Control
    {
        protected DataViewBase() { RowCellMenuCustomizations = new ObservableCollection<object>(); }
        public static readonly DependencyProperty AllowEditingProperty = DependencyProperty.Register("AllowEditing", typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));
        public bool AllowEditing { get { return (bool)GetValue(AllowEditingProperty); } set { SetValue(AllowEditingProperty, value); } }
        public static readonly DependencyProperty ShowColumnHeadersProperty = DependencyProperty.Register("ShowColumnHeaders", typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));
        public bool ShowColumnHeaders { get { return (bool)GetValue(ShowColumnHeadersProperty); } set { SetValue(ShowColumnHeadersProperty, value); } }
        public static readonly DependencyProperty NavigationStyleProperty = DependencyProperty.Register("NavigationStyle", typeof(GridViewNavigationStyle), typeof(DataViewBase));
        public GridViewNavigationStyle NavigationStyle { get { return (GridViewNavigationStyle)GetValue(NavigationStyleProperty); } set { SetValue(NavigationStyleProperty, value); } }
        public static readonly DependencyProperty ShowSearchPanelModeProperty = DependencyProperty.Register("ShowSearchPanelMode", typeof(ShowSearchPanelMode), typeof(DataViewBase));
        public ShowSearchPanelMode ShowSearchPanelMode { get { return (ShowSearchPanelMode)GetValue(ShowSearchPanelModeProperty); } set { SetValue(ShowSearchPanelModeProperty, value); } }
        public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register("SearchString", typeof(string), typeof(DataViewBase));
        public string SearchString { get { return (string)GetValue(SearchStringProperty); } set { SetValue(SearchStringProperty, value); } }
        public DataControlBase DataControl { get; internal set; }
        public ObservableCollection<object> RowCellMenuCustomizations { get; }
        public int GetRowHandleByMouseEventArgs(MouseEventArgs e) { return GetRowHandleByTreeElement(e == null ? null : e.OriginalSource as DependencyObject); }
        public void BestFitColumns() { }
        public void PostEditor() { }
        public void CancelRowEdit() { }
        public int GetRowHandleByTreeElement(DependencyObject element)
        {
            var control = DataControl;
            if (control == null)
                return DataControlBase.InvalidRowHandle;
            for (var current = element; current != null; current = System.Windows.Media.VisualTreeHelper.GetParent(current))
            {
                var frameworkElement = current as FrameworkElement;
                if (frameworkElement == null || frameworkElement.DataContext == null)
                    continue;
                var handle = control.FindRow(frameworkElement.DataContext);
                if (handle != DataControlBase.InvalidRowHandle)
                    return handle;
            }
            return DataControlBase.InvalidRowHandle;
        }
        public virtual GridViewHitInfoBase CalcHitInfo(DependencyObject element)
        {
            return new GridViewHitInfoBase(GetRowHandleByTreeElement(element), null);
        }
        public void ScrollIntoView(object row)
        {
            var control = DataControl;
            if (control != null && row != null)
                control.BringIntoView();
        }
        public void ExportToText(string filePath) { using (var stream = System.IO.File.Create(filePath)) ExportToText(stream); }
        public void ExportToText(System.IO.Stream stream)
        {
            var writer = new System.IO.StreamWriter(stream);
            var control = DataControl;
            if (control != null)
                foreach (var row in control.Rows)
                    writer.WriteLine(row);
            writer.Flush();
        }
        public void ExportToXlsx(string filePath) { throw new NotSupportedException("Excel export is not part of the DevExpress stand-in."); }
        public void ExportToXlsx(System.IO.Stream stream) { throw new NotSupportedException("Excel export is not part of the DevExpress stand-in."); }
        public void ExportToXls(string filePath) { throw new NotSupportedException("Excel export is not part of the DevExpress stand-in."); }
        public void ExportToPdf(string filePath) { throw new NotSupportedException("PDF export is not part of the DevExpress stand-in."); }
        public void ExportToPdf(System.IO.Stream stream) { throw new NotSupportedException("PDF export is not part of the DevExpress stand-in."); }
        public void ExportToHtml(System.IO.Stream stream) { throw new NotSupportedException("HTML export is not part of the DevExpress stand-in."); }
        public static readonly DependencyProperty AllowDragDropProperty = DependencyProperty.Register("AllowDragDrop", typeof(bool), typeof(DataViewBase));
        public bool AllowDragDrop { get { return (bool)GetValue(AllowDragDropProperty); } set { SetValue(AllowDragDropProperty, value); } }
        public event RowDoubleClickEventHandler RowDoubleClick;
        public event StartRecordDragEventHandler StartRecordDrag;
        public event DragRecordOverEventHandler DragRecordOver;
        public event DropRecordEventHandler DropRecord;
        public event GridMenuEventHandler ShowGridMenu;
    }

    public abstract class GridDataViewBase : DataViewBase
    {
    }

    public abstract class GridViewBase : GridDataViewBase
    {
        public static readonly DependencyProperty ShowGroupPanelProperty = DependencyProperty.Register("ShowGroupPanel", typeof(bool), typeof(GridViewBase), new PropertyMetadata(true));
        public bool ShowGroupPanel { get { return (bool)GetValue(ShowGroupPanelProperty); } set { SetValue(ShowGroupPanelProperty, value); } }
        public event CellValueChangedEventHandler CellValueChanging;
        public GridControl Grid { get { return DataControl as GridControl; } }
    }

    public class TableView : GridViewBase
    {
        public static readonly DependencyProperty AutoWidthProperty = DependencyProperty.Register("AutoWidth", typeof(bool), typeof(TableView));
        public bool AutoWidth { get { return (bool)GetValue(AutoWidthProperty); } set { SetValue(AutoWidthProperty, value); } }
        public static readonly DependencyProperty ShowAutoFilterRowProperty = DependencyProperty.Register("ShowAutoFilterRow", typeof(bool), typeof(TableView));
        public bool ShowAutoFilterRow { get { return (bool)GetValue(ShowAutoFilterRowProperty); } set { SetValue(ShowAutoFilterRowProperty, value); } }
        public static readonly DependencyProperty BestFitMaxRowCountProperty = DependencyProperty.Register("BestFitMaxRowCount", typeof(int), typeof(TableView));
        public int BestFitMaxRowCount { get { return (int)GetValue(BestFitMaxRowCountProperty); } set { SetValue(BestFitMaxRowCountProperty, value); } }
        public static readonly DependencyProperty FilterPanelModeProperty = DependencyProperty.Register("FilterPanelMode", typeof(FilterPanelMode), typeof(TableView));
        public FilterPanelMode FilterPanelMode { get { return (FilterPanelMode)GetValue(FilterPanelModeProperty); } set { SetValue(FilterPanelModeProperty, value); } }
        public TableViewHitInfo CalcHitInfo(Point point)
        {
            var hit = System.Windows.Media.VisualTreeHelper.HitTest(this, point);
            return (TableViewHitInfo)CalcHitInfo(hit == null ? null : hit.VisualHit);
        }
        public override GridViewHitInfoBase CalcHitInfo(DependencyObject element)
        {
            var rowHandle = GetRowHandleByTreeElement(element);
            return new TableViewHitInfo(rowHandle, null, rowHandle == DataControlBase.InvalidRowHandle ? TableViewHitTest.None : TableViewHitTest.Row);
        }
    }

    public class SelectionView : TableView
    {
    }

    public class TreeListColumn : ColumnBase
    {
    }

    public class TreeListColumnCollection : ObservableCollection<TreeListColumn>
    {
    }

    [ContentProperty("Columns")]
    public class TreeListControl : DataControlBase
    {
        public TreeListControl() { Columns = new TreeListColumnCollection(); Nodes = new TreeListNodeCollection(); }
        public TreeListNodeCollection Nodes { get; }
        public TreeListColumnCollection Columns { get; }
    }

    public class TreeListView : GridDataViewBase
    {
        public static readonly DependencyProperty AutoWidthProperty = DependencyProperty.Register("AutoWidth", typeof(bool), typeof(TreeListView));
        public bool AutoWidth { get { return (bool)GetValue(AutoWidthProperty); } set { SetValue(AutoWidthProperty, value); } }
        public static readonly DependencyProperty ChildNodesPathProperty = DependencyProperty.Register("ChildNodesPath", typeof(string), typeof(TreeListView));
        public string ChildNodesPath { get { return (string)GetValue(ChildNodesPathProperty); } set { SetValue(ChildNodesPathProperty, value); } }
        public static readonly DependencyProperty ExpandStateFieldNameProperty = DependencyProperty.Register("ExpandStateFieldName", typeof(string), typeof(TreeListView));
        public string ExpandStateFieldName { get { return (string)GetValue(ExpandStateFieldNameProperty); } set { SetValue(ExpandStateFieldNameProperty, value); } }
        public static readonly DependencyProperty ShowCheckboxesProperty = DependencyProperty.Register("ShowCheckboxes", typeof(bool), typeof(TreeListView));
        public bool ShowCheckboxes { get { return (bool)GetValue(ShowCheckboxesProperty); } set { SetValue(ShowCheckboxesProperty, value); } }
        public static readonly DependencyProperty CheckBoxFieldNameProperty = DependencyProperty.Register("CheckBoxFieldName", typeof(string), typeof(TreeListView));
        public string CheckBoxFieldName { get { return (string)GetValue(CheckBoxFieldNameProperty); } set { SetValue(CheckBoxFieldNameProperty, value); } }
        public static readonly DependencyProperty TreeDerivationModeProperty = DependencyProperty.Register("TreeDerivationMode", typeof(TreeDerivationMode), typeof(TreeListView));
        public TreeDerivationMode TreeDerivationMode { get { return (TreeDerivationMode)GetValue(TreeDerivationModeProperty); } set { SetValue(TreeDerivationModeProperty, value); } }
        public static readonly DependencyProperty ShowNodeImagesProperty = DependencyProperty.Register("ShowNodeImages", typeof(bool), typeof(TreeListView));
        public bool ShowNodeImages { get { return (bool)GetValue(ShowNodeImagesProperty); } set { SetValue(ShowNodeImagesProperty, value); } }
        public static readonly DependencyProperty NodeImageSelectorProperty = DependencyProperty.Register("NodeImageSelector", typeof(TreeListNodeImageSelector), typeof(TreeListView));
        public TreeListNodeImageSelector NodeImageSelector { get { return (TreeListNodeImageSelector)GetValue(NodeImageSelectorProperty); } set { SetValue(NodeImageSelectorProperty, value); } }
        public static readonly DependencyProperty ShowIndicatorProperty = DependencyProperty.Register("ShowIndicator", typeof(bool), typeof(TreeListView), new PropertyMetadata(true));
        public bool ShowIndicator { get { return (bool)GetValue(ShowIndicatorProperty); } set { SetValue(ShowIndicatorProperty, value); } }
        public TreeListNode FocusedNode { get; set; }
        public TreeListNodeCollection Nodes { get { var control = DataControl as TreeListControl; return control == null ? new TreeListNodeCollection() : control.Nodes; } }
        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            var index = 0;
            foreach (var node in TreeListNode.Flatten(Nodes))
                if (index++ == rowHandle)
                    return node;
            return null;
        }
        public void ExpandNode(int rowHandle) { var node = GetNodeByRowHandle(rowHandle); if (node != null) node.IsExpanded = true; }
        public void CollapseNode(int rowHandle) { var node = GetNodeByRowHandle(rowHandle); if (node != null) node.IsExpanded = false; }
        public void ExpandAllNodes() { foreach (var node in TreeListNode.Flatten(Nodes)) node.IsExpanded = true; }
        public void CollapseAllNodes() { foreach (var node in TreeListNode.Flatten(Nodes)) node.IsExpanded = false; }
        public TreeListNode GetNodeByContent(object content)
        {
            foreach (var node in TreeListNode.Flatten(Nodes))
                if (Equals(node.Content, content))
                    return node;
            return null;
        }
        public void RefreshNodeImage(TreeListNode node) { }
        public event TreeListNodeChangedEventHandler NodeChanged;
        public event TreeListNodeEventHandler NodeCollapsed;
        public event TreeListNodeEventHandler NodeExpanded;
        public event TreeListNodeAllowEventHandler NodeExpanding;
        public event TreeListNodeEventHandler NodeCheckStateChanged;
        public event TreeListCellValueChangedEventHandler CellValueChanging;
    }

    public abstract class TreeListNodeImageSelector
    {
        public virtual System.Windows.Media.ImageSource Select(TreeListRowData rowData) { return null; }
    }

    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);

    public class SelectedItemChangedEventArgs : RoutedEventArgs
    {
        public SelectedItemChangedEventArgs(object oldItem, object newItem) { OldItem = oldItem; NewItem = newItem; }
        public object OldItem { get; }
        public object NewItem { get; }
    }

    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    public class GridSelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void AutoGeneratingColumnEventHandler(object sender, AutoGeneratingColumnEventArgs e);

    public class AutoGeneratingColumnEventArgs : RoutedEventArgs
    {
        public AutoGeneratingColumnEventArgs(ColumnBase column) { Column = column; }
        public ColumnBase Column { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRowIndex) { ListSourceRowIndex = listSourceRowIndex; }
        public int ListSourceRowIndex { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(ColumnBase column, object value1, object value2) { Column = column; Value1 = value1; Value2 = value2; }
        public ColumnBase Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridColumnDataEventHandler(object sender, GridColumnDataEventArgs e);

    public class GridColumnDataEventArgs : EventArgs
    {
        public GridColumnDataEventArgs(ColumnBase column, int listSourceRowIndex, bool isGetData) { Column = column; ListSourceRowIndex = listSourceRowIndex; IsGetData = isGetData; }
        public ColumnBase Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(ColumnBase column, object value, string displayText) { Column = column; Value = value; DisplayText = displayText; }
        public ColumnBase Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

    public class RowDoubleClickEventArgs : RoutedEventArgs
    {
        public RowDoubleClickEventArgs(GridViewHitInfoBase hitInfo) { HitInfo = hitInfo; }
        public GridViewHitInfoBase HitInfo { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(object row, ColumnBase column, object value, object oldValue) { Row = row; Column = column; Value = value; OldValue = oldValue; }
        public object Row { get; }
        public ColumnBase Column { get; }
        public object Value { get; }
        public object OldValue { get; }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : RoutedEventArgs
    {
        public GridMenuEventArgs(GridMenuType? menuType, GridMenuInfo menuInfo) { MenuType = menuType; MenuInfo = menuInfo; Customizations = new ObservableCollection<object>(); }
        public GridMenuType? MenuType { get; }
        public GridMenuInfo MenuInfo { get; }
        public ObservableCollection<object> Customizations { get; }
    }
    public enum GridMenuType { Column, TotalSummary, FixedTotalSummary, GroupPanel, RowCell, GroupSummary }

    public class GridMenuInfo
    {
        public GridMenuInfo(ColumnBase column) { Column = column; }
        public ColumnBase Column { get; }
    }

    public class GridCellMenuInfo : GridMenuInfo
    {
        public GridCellMenuInfo(ColumnBase column, DataViewBase view) : base(column) { View = view; }
        public DataViewBase View { get; }
        public DataControlBase DataControl { get { return View?.DataControl; } }
    }
    public enum TableViewHitTest { None, Row, RowCell, ColumnHeader, GroupRow, DataArea }

    public class GridViewHitInfoBase
    {
        public GridViewHitInfoBase(int rowHandle, ColumnBase column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public ColumnBase Column { get; }
        public bool InRow { get { return RowHandle != DataControlBase.InvalidRowHandle; } }
        public bool InRowCell { get { return RowHandle != DataControlBase.InvalidRowHandle && Column != null; } }
    }

    public class TableViewHitInfo : GridViewHitInfoBase
    {
        public TableViewHitInfo(int rowHandle, ColumnBase column, TableViewHitTest hitTest) : base(rowHandle, column) { HitTest = hitTest; }
        public TableViewHitTest HitTest { get; }
    }

    public delegate void TreeListNodeEventHandler(object sender, TreeListNodeEventArgs e);
    public delegate void TreeListNodeAllowEventHandler(object sender, TreeListNodeAllowEventArgs e);
    public delegate void TreeListCellValueChangedEventHandler(object sender, TreeListCellValueChangedEventArgs e);

    public class TreeListNode : DevExpress.Xpf.Grid.TreeList.TreeListNodeBase
    {
        public TreeListNode() { Nodes = new TreeListNodeCollection(); }
        public TreeListNode(object content) : this() { Content = content; }
        public int RowHandle { get; set; }
        public TreeListNodeCollection Nodes { get; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public DevExpress.Xpf.Grid.TreeList.TreeListRowData VisualDataRow { get { return new DevExpress.Xpf.Grid.TreeList.TreeListRowData(this); } }
        /// <summary>True when the view's filter hides the node; the stand-in does not filter.</summary>
        public bool IsFiltered { get; set; }
        public static System.Collections.Generic.IEnumerable<TreeListNode> Flatten(System.Collections.Generic.IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var child in Flatten(node.Nodes))
                    yield return child;
            }
        }
    }

    public class TreeListNodeCollection : ObservableCollection<TreeListNode>
    {
    }

    public class RowData
    {
        public RowData(object row) { Row = row; }
        public object Row { get; protected set; }
    }

    public class EditGridCellData
    {
        public EditGridCellData(RowData rowData, ColumnBase column) { RowData = rowData; Column = column; }
        public RowData RowData { get; }
        public ColumnBase Column { get; }
        public object Row { get { return RowData?.Row; } }
    }

    public class GridCellData : EditGridCellData
    {
        public GridCellData(RowData rowData, ColumnBase column) : base(rowData, column) { }
    }

    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);

    public class ItemsSourceChangedEventArgs : RoutedEventArgs
    {
        public ItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource) { OldItemsSource = oldItemsSource; NewItemsSource = newItemsSource; }
        public object OldItemsSource { get; }
        public object NewItemsSource { get; }
    }
}
