// Stand-in for DevExpress.Xpf.Diagram (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the diagram control, its
// designer and diagram items, with the members DocuBoard uses.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Diagram
{
    public class DiagramItem : Control
    {
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof(Point), typeof(DiagramItem));
        public Point Position { get { return (Point)GetValue(PositionProperty); } set { SetValue(PositionProperty, value); } }
    }

    public class DiagramContentItem : DiagramItem
    {
    }

    public class DiagramShape : DiagramItem
    {
    }

    public class DiagramConnector : DiagramItem
    {
    }

    public class DiagramContainer : DiagramItem
    {
        public DiagramContainer() { Items = new DiagramItemCollection(); }
        public DiagramItemCollection Items { get; private set; }
    }

    public class DiagramImage : DiagramItem
    {
    }

    public class DiagramItemCollection : ObservableCollection<DiagramItem>
    {
    }

    public class DiagramPointCollection : ObservableCollection<Point>
    {
    }

    public class DiagramControl : Control
    {
        public DiagramControl() { Items = new DiagramItemCollection(); SelectedItems = new List<DiagramItem>(); }
        public DiagramItemCollection Items { get; private set; }
        public IList<DiagramItem> SelectedItems { get; private set; }
        protected virtual IEnumerable<IBarManagerControllerAction> CreateContextMenu() { return null; }
    }

    public class DiagramDesignerControl : DiagramControl
    {
    }
}
