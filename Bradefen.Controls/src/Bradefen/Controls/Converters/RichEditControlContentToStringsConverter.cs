using DevExpress.XtraRichEdit;

namespace Bradefen.Controls.Converters
{
    /// <summary>
    /// Reads rich text content (RTF) as plain strings.
    /// </summary>
    public class RichEditControlContentToStringsConverter
    {
        /// <summary>
        /// The plain text of the RTF content; images stay in the text as their object replacement
        /// character, so content of images only is not empty. Null or empty RTF gives an empty string.
        /// </summary>
        public string GetPlainTextWithImages(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return string.Empty;

            using (var server = new RichEditDocumentServer())
            {
                server.RtfText = rtf;
                return server.Text;
            }
        }
    }
}
