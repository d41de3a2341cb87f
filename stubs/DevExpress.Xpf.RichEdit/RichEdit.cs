// Stand-in for DevExpress.Xpf.RichEdit (DevExpress WPF v22.1, assembly DevExpress.Xpf.RichEdit.v22.1): the rich text editor
// control, with the members DocuBoard uses.

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/richedit", "DevExpress.Xpf.RichEdit")]

namespace DevExpress.Xpf.RichEdit
{
    public class RichEditControl : Control, IDisposable
    {
        public static readonly DependencyProperty DocumentSourceProperty = DependencyProperty.Register("DocumentSource", typeof(object), typeof(RichEditControl));
        public object DocumentSource { get { return (object)GetValue(DocumentSourceProperty); } set { SetValue(DocumentSourceProperty, value); } }
        public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register("ReadOnly", typeof(bool), typeof(RichEditControl));
        public bool ReadOnly { get { return (bool)GetValue(ReadOnlyProperty); } set { SetValue(ReadOnlyProperty, value); } }
        private readonly RichEditDocumentServer server = new RichEditDocumentServer();
        public Document Document { get { return server.Document; } }
        public string Text { get { return server.Text; } set { server.Text = value; } }
        public string RtfText { get { return server.RtfText; } set { server.RtfText = value; } }
        public string HtmlText { get { return server.HtmlText; } set { server.HtmlText = value; } }
        public void CreateNewDocument() { server.CreateNewDocument(); }
        public void LoadDocument(System.IO.Stream stream, DocumentFormat documentFormat)
        {
            string content;
            using (var reader = new System.IO.StreamReader(stream))
                content = reader.ReadToEnd();
            if (documentFormat == DocumentFormat.Rtf)
                RtfText = content;
            else if (documentFormat == DocumentFormat.Html)
                HtmlText = content;
            else
                Text = content;
        }
        public void Dispose() { server.Dispose(); }
        public event PopupMenuShowingEventHandler PopupMenuShowing;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : RoutedEventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.Xpf.Bars.PopupMenu menu) { Menu = menu; }
        public DevExpress.Xpf.Bars.PopupMenu Menu { get; }
    }
}
