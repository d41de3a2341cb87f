// Stand-in for the content converters of DevExpress.Xpf.RichEdit (DevExpress WPF v22.1): RTF text to a rich edit
// document content and back; the stand-in content keeps the RTF text as it is.
using System;
using System.Globalization;
using System.Windows.Data;

namespace DevExpress.Xpf.RichEdit
{
    public class RichEditDocumentContent
    {
        public RichEditDocumentContent(string rtf) { Rtf = rtf; }
        public string Rtf { get; }
    }

    public class RtfToContentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string rtf ? new RichEditDocumentContent(rtf) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as RichEditDocumentContent)?.Rtf;
        }
    }

    public class ContentToRtfConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as RichEditDocumentContent)?.Rtf;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string rtf ? new RichEditDocumentContent(rtf) : null;
        }
    }
}
