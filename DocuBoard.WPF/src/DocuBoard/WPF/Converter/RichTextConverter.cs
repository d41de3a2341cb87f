/*
 * Converts between RTF text and DevExpress rich-edit document content, handing each direction to a
 * fresh DevExpress converter. The given targetType, parameter and culture are ignored, and
 * CurrentCulture is passed instead.
 */
using DevExpress.Xpf.RichEdit;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class RichTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var converter = new RtfToContentConverter();
            return converter.Convert(value, typeof(RichEditDocumentContent), null, CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var converter = new ContentToRtfConverter();
            return converter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture);
        }
    }
}
