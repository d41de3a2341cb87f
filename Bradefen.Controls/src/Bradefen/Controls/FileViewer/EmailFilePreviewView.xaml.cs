/*
 * Shows an email body from the view model in a DevExpress rich edit control. Each time DataContext
 * changes, the body string is turned into bytes and loaded in the view model's document format. A
 * missing view model or a blank body clears the control to a new document instead. For HTML bodies
 * the byte encoding comes from a charset declared in a meta tag, with UTF-8 as the fallback.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Interaction logic for EmailFilePreviewView.xaml
    /// </summary>
    public partial class EmailFilePreviewView : UserControl
    {
        public EmailFilePreviewView()
        {
            InitializeComponent();
            
            DataContextChanged += (sender, args) =>
            {
                if (EmailFilePreviewViewModel == null || string.IsNullOrWhiteSpace(EmailFilePreviewViewModel.Body))
                {
                    RichEditControl.CreateNewDocument();
                    return;
                }

                var encoding = Encoding.UTF8;

                if (EmailFilePreviewViewModel.DocumentFormat == DevExpress.XtraRichEdit.DocumentFormat.Html)
                {
                    encoding = GuessHtmlBodyEncoding(EmailFilePreviewViewModel.Body);
                }

                // The string is encoded with the charset the HTML itself declares, so the bytes
                // match the charset stated in the markup.
                RichEditControl.LoadDocument(new MemoryStream(encoding.GetBytes(EmailFilePreviewViewModel.Body)), EmailFilePreviewViewModel.DocumentFormat);
            };
        }

        /// <summary>
        /// This is null when DataContext is not this view model type, and the handler treats that
        /// like an empty body.
        /// </summary>
        private EmailFilePreviewViewModel EmailFilePreviewViewModel => DataContext as EmailFilePreviewViewModel;

        private Encoding GuessHtmlBodyEncoding(string html)
        {
            var encoding = Encoding.UTF8;

            try
            {
                // The last group captures the charset value. For example, <meta charset="utf-8">
                // yields utf-8 and content="text/html; charset=iso-8859-1" yields iso-8859-1. The
                // lookahead skips meta tags that start with name= or value=.
                var regex = new Regex(@"<meta(?!\s*(?:name|value)\s*=)(?:[^>]*?content\s*=[\s""']*)?([^>]*?)[\s""';]*charset\s*=[\s""']*([^\s""'/>]*)");
                var match = regex.Match(html);

                if (match.Success)
                {
                    // The pattern has two capture groups plus the whole match, so this index reads
                    // group 2, the charset name.
                    var charset = match.Groups[match.Groups.Count - 1].Value;
                    // GetEncoding throws for an unknown name, and the catch below then leaves the
                    // UTF-8 default.
                    encoding = Encoding.GetEncoding(charset);
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            return encoding;
        }
    }
}
