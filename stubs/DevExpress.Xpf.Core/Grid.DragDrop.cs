// Stand-in for DevExpress.Xpf.Grid.DragDrop (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the tree list drag-and-drop
// manager and its event arguments.

using System;
using System.Collections;
using System.Windows;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public enum DropTargetType { None, BeforeItem, AfterItem, InsertRowsIntoNode, DataArea }

    public class TreeListDragDropManager : DependencyObject
    {
        public event TreeListStartDragEventHandler StartDrag;
        public event TreeListDragOverEventHandler DragOver;
        public event TreeListDropEventHandler Drop;
    }

    public delegate void TreeListStartDragEventHandler(object sender, TreeListStartDragEventArgs e);
    public delegate void TreeListDragOverEventHandler(object sender, TreeListDragOverEventArgs e);
    public delegate void TreeListDropEventHandler(object sender, TreeListDropEventArgs e);

    public class TreeListStartDragEventArgs : RoutedEventArgs
    {
    }

    public class TreeListDragOverEventArgs : RoutedEventArgs
    {
        public DropTargetType DropTargetType { get; set; }
    }

    public class TreeListDropEventArgs : RoutedEventArgs
    {
        public DropTargetType DropTargetType { get; set; }
    }
}
