// Stand-in for DevExpress.Xpf.Diagram (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the diagram control, its
// designer and diagram items, with the members DocuBoard uses.

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Diagram
{
    public class DiagramControl : Control
    {
    }

    public class DiagramDesignerControl : DiagramControl
    {
    }
}
