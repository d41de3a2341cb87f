// Stand-in for DevExpress.Xpf.PdfViewer (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the PDF viewer control.

using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.PdfViewer
{
    public enum CommandBarStyle { None, Bars, Ribbon }

    public class PdfViewerControl : Control
    {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register("DocumentSource", typeof(object), typeof(PdfViewerControl), new PropertyMetadata(OnDocumentSourceChanged));
        public object DocumentSource { get { return (object)GetValue(DocumentSourceProperty); } set { SetValue(DocumentSourceProperty, value); } }
        public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register("ZoomFactor", typeof(double), typeof(PdfViewerControl), new PropertyMetadata(1.0));
        public double ZoomFactor { get { return (double)GetValue(ZoomFactorProperty); } set { SetValue(ZoomFactorProperty, value); } }
        public static readonly DependencyProperty CommandBarStyleProperty = DependencyProperty.Register("CommandBarStyle", typeof(CommandBarStyle), typeof(PdfViewerControl));
        public CommandBarStyle CommandBarStyle { get { return (CommandBarStyle)GetValue(CommandBarStyleProperty); } set { SetValue(CommandBarStyleProperty, value); } }
        public PdfViewerControl() { ZoomInCommand = new ZoomCommand(this, 1.25); ZoomOutCommand = new ZoomCommand(this, 0.8); }
        public System.Windows.Input.ICommand ZoomInCommand { get; }
        public System.Windows.Input.ICommand ZoomOutCommand { get; }
        public static readonly DependencyProperty CurrentPageNumberProperty = DependencyProperty.Register("CurrentPageNumber", typeof(int), typeof(PdfViewerControl));
        public int CurrentPageNumber { get { return (int)GetValue(CurrentPageNumberProperty); } set { SetValue(CurrentPageNumberProperty, value); } }
        // Without a PDF engine a loaded document has one page, as in the PdfDocumentProcessor stand-in.
        public int PageCount { get { return DocumentSource == null ? 0 : 1; } }
        public event EventHandler DocumentClosing;
        public event EventHandler DocumentLoaded;
        public event EventHandler SelectionEnded;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        // Nothing can be selected in the stand-in, so the selection is empty.
        public DevExpress.Pdf.PdfSelectionContent GetSelectionContent() { return new DevExpress.Pdf.PdfSelectionContent(); }
        private static void OnDocumentSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (PdfViewerControl)d;
            if (e.OldValue != null) viewer.DocumentClosing?.Invoke(viewer, EventArgs.Empty);
            if (e.NewValue != null)
            {
                viewer.CurrentPageNumber = 1;
                viewer.DocumentLoaded?.Invoke(viewer, EventArgs.Empty);
            }
        }
        public void Print() { throw new NotSupportedException("Printing is not part of the DevExpress stand-in."); }
        private sealed class ZoomCommand : System.Windows.Input.ICommand
        {
            private readonly PdfViewerControl owner;
            private readonly double factor;
            public ZoomCommand(PdfViewerControl owner, double factor) { this.owner = owner; this.factor = factor; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter) { owner.ZoomFactor *= factor; }
        }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public System.Collections.Generic.List<DevExpress.Xpf.Bars.IBarManagerControllerAction> Actions { get; } = new System.Collections.Generic.List<DevExpress.Xpf.Bars.IBarManagerControllerAction>();
    }
}
