// Stand-in for DevExpress.Xpf.RichEdit (DevExpress WPF v22.1, assembly DevExpress.Xpf.RichEdit.v22.1): the rich text editor
// control, with the members DocuBoard uses.

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/richedit", "DevExpress.Xpf.RichEdit")]

namespace DevExpress.Xpf.RichEdit
{
    public class RichEditControl : Control, IDisposable
    {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register("DocumentSource", typeof(object), typeof(RichEditControl));
        public object DocumentSource { get { return (object)GetValue(DocumentSourceProperty); } set { SetValue(DocumentSourceProperty, value); } }
        public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register("ReadOnly", typeof(bool), typeof(RichEditControl));
        public bool ReadOnly { get { return (bool)GetValue(ReadOnlyProperty); } set { SetValue(ReadOnlyProperty, value); } }
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RichEditControl));
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public static readonly DependencyProperty RtfTextProperty = DependencyProperty.Register("RtfText", typeof(string), typeof(RichEditControl));
        public string RtfText { get { return (string)GetValue(RtfTextProperty); } set { SetValue(RtfTextProperty, value); } }
        public void CreateNewDocument() { Text = string.Empty; RtfText = null; }
        public void Dispose() { }
        public event PopupMenuShowingEventHandler PopupMenuShowing;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : RoutedEventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.Xpf.Bars.PopupMenu menu) { Menu = menu; }
        public DevExpress.Xpf.Bars.PopupMenu Menu { get; private set; }
    }
}
