// Stand-in for DevExpress.Xpf.Grid.TreeList (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the tree list's data controller and event arguments.

using System;
using System.Windows;

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeListNodeListView
    {
        public TreeListNodeListView(System.Collections.Generic.IEnumerable<DevExpress.Xpf.Grid.TreeListNode> nodes) { Nodes = new System.Collections.Generic.List<DevExpress.Xpf.Grid.TreeListNode>(nodes); }
        public System.Collections.Generic.List<DevExpress.Xpf.Grid.TreeListNode> Nodes { get; }
    }

    public static class TreeListNodeCollectionExtensions
    {
        /// <summary>The nodes of the collection as a list.</summary>
        public static TreeListNodeListView GetNodeListView(this DevExpress.Xpf.Grid.TreeListNodeCollection nodes) { return new TreeListNodeListView(nodes); }
    }

    public class TreeListRowData : DevExpress.Xpf.Grid.RowData
    {
        public TreeListRowData(DevExpress.Xpf.Grid.TreeListNode node) : base(node == null ? null : node.Content) { Node = node; }
        public DevExpress.Xpf.Grid.TreeListNode Node { get; }
        public bool IsExpanded { get { return Node != null && Node.IsExpanded; } }
    }

    public class TreeListNodeBase
    {
        public object Content { get; set; }
        public bool IsExpanded { get; set; }
    }

    public class TreeListDataController
    {
        /// <summary>Turns off the check for tree list data changed from another thread.</summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }

    public class TreeListNodeEventArgs : RoutedEventArgs
    {
        public TreeListNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public object Row { get { return Node == null ? null : Node.Content; } }
    }

    public class TreeListNodeAllowEventArgs : TreeListNodeEventArgs
    {
        public TreeListNodeAllowEventArgs(TreeListNode node) : base(node) { Allow = true; }
        public bool Allow { get; set; }
    }

    public class TreeListCellValueChangedEventArgs : CellValueChangedEventArgs
    {
        public TreeListCellValueChangedEventArgs(TreeListNode node, ColumnBase column, object value, object oldValue) : base(node == null ? null : node.Content, column, value, oldValue) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void TreeListNodeChangedEventHandler(object sender, TreeListNodeChangedEventArgs e);
    public enum NodeChangeType { Add, Remove, Modify, Expand, Collapse, CheckBox, Content, Image }

    public class TreeListNodeChangedEventArgs : TreeListNodeEventArgs
    {
        public TreeListNodeChangedEventArgs(TreeListNode node, NodeChangeType changeType) : base(node) { ChangeType = changeType; }
        public NodeChangeType ChangeType { get; }
    }

    public delegate void TreeListSelectionChangedEventHandler(object sender, TreeListSelectionChangedEventArgs e);

    public class TreeListSelectionChangedEventArgs : GridSelectionChangedEventArgs
    {
        public TreeListSelectionChangedEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void DeserializingEventHandler(object sender, DeserializingEventArgs e);

    public class DeserializingEventArgs : RoutedEventArgs
    {
    }
}
