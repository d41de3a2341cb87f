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
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register("DocumentSource", typeof(object), typeof(PdfViewerControl));
        public object DocumentSource { get { return (object)GetValue(DocumentSourceProperty); } set { SetValue(DocumentSourceProperty, value); } }
        public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register("ZoomFactor", typeof(double), typeof(PdfViewerControl), new PropertyMetadata(1.0));
        public double ZoomFactor { get { return (double)GetValue(ZoomFactorProperty); } set { SetValue(ZoomFactorProperty, value); } }
        public static readonly DependencyProperty CommandBarStyleProperty = DependencyProperty.Register("CommandBarStyle", typeof(CommandBarStyle), typeof(PdfViewerControl));
        public CommandBarStyle CommandBarStyle { get { return (CommandBarStyle)GetValue(CommandBarStyleProperty); } set { SetValue(CommandBarStyleProperty, value); } }
    }
}
