// Stand-in for DevExpress.Xpf.Grid.DragDrop (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the tree list drag-and-drop
// manager and its event arguments.

using System;
using System.Collections;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public enum DropTargetType { None, Undefined, BeforeItem, AfterItem, OnItem, InsertRowsIntoNode, DataArea }

    public class TreeListDragDropManager : Behavior<TreeListControl>
    {
        public bool AllowDrag { get; set; }
        public bool AllowDrop { get; set; }
        public event TreeListStartDragEventHandler StartDrag;
        public event TreeListDragOverEventHandler DragOver;
        public event TreeListDropEventHandler Drop;
    }

    public delegate void TreeListStartDragEventHandler(object sender, TreeListStartDragEventArgs e);
    public delegate void TreeListDragOverEventHandler(object sender, TreeListDragOverEventArgs e);
    public delegate void TreeListDropEventHandler(object sender, TreeListDropEventArgs e);

    public class TreeListStartDragEventArgs : RoutedEventArgs
    {
        public TreeListStartDragEventArgs(TreeListDragDropManager manager, IList draggedRows) { Manager = manager; DraggedRows = draggedRows; }
        public TreeListDragDropManager Manager { get; }
        public IList DraggedRows { get; }
    }

    public class TreeListDragOverEventArgs : RoutedEventArgs
    {
        public TreeListDragOverEventArgs(IList draggedRows, TreeListNode targetNode, DropTargetType dropTargetType) { DraggedRows = draggedRows; TargetNode = targetNode; DropTargetType = dropTargetType; }
        public IList DraggedRows { get; }
        public TreeListNode TargetNode { get; }
        public DropTargetType DropTargetType { get; }
        public bool AllowDrop { get; set; }
    }

    public class TreeListDropEventArgs : RoutedEventArgs
    {
        public TreeListDropEventArgs(IList draggedRows, TreeListNode targetNode, DropTargetType dropTargetType) { DraggedRows = draggedRows; TargetNode = targetNode; DropTargetType = dropTargetType; }
        public IList DraggedRows { get; }
        public TreeListNode TargetNode { get; }
        public DropTargetType DropTargetType { get; }
    }
}
