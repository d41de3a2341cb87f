using System.Collections.Generic;
using System.IO;
using DevExpress.Mvvm;
using DevExpress.XtraRichEdit;
using MsgReader.Outlook;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Shows an Outlook .msg or a MIME .eml e-mail: its HTML body when it has one, else its plain
    /// text, and lists the files attached to it.
    /// </summary>
    public class EmailFilePreviewViewModel : BindableBase, IFileViewer
    {
        private string _body;
        private DocumentFormat _documentFormat = DocumentFormat.PlainText;
        private List<EmailFileAttachment> _attachements = new List<EmailFileAttachment>();

        public bool IsDefault => false;

        public string[] FileExtensions => new[] { ".msg", ".eml" };

        public string Body
        {
            get => _body;
            private set => SetProperty(ref _body, value, () => Body);
        }

        /// <summary>
        /// Html when Body is HTML, PlainText otherwise.
        /// </summary>
        public DocumentFormat DocumentFormat
        {
            get => _documentFormat;
            private set => SetProperty(ref _documentFormat, value, () => DocumentFormat);
        }

        public List<EmailFileAttachment> Attachements
        {
            get => _attachements;
            private set => SetProperty(ref _attachements, value, () => Attachements);
        }

        public void Initialize(string fileName, byte[] fileData)
        {
            if (Path.GetExtension(fileName ?? string.Empty).Equals(".eml", System.StringComparison.OrdinalIgnoreCase))
            {
                ReadEml(fileData);
            }
            else
            {
                ReadMsg(fileData);
            }
        }

        private void ReadMsg(byte[] fileData)
        {
            using (var stream = new MemoryStream(fileData))
            using (var message = new Storage.Message(stream))
            {
                SetBody(message.BodyHtml, message.BodyText);

                var attachments = new List<EmailFileAttachment>();
                foreach (object attachment in message.Attachments)
                {
                    if (attachment is Storage.Attachment file)
                    {
                        attachments.Add(new EmailFileAttachment(file.FileName, file.Data));
                    }
                }

                Attachements = attachments;
            }
        }

        private void ReadEml(byte[] fileData)
        {
            using (var stream = new MemoryStream(fileData))
            {
                MsgReader.Mime.Message message = MsgReader.Mime.Message.Load(stream);
                SetBody(message.HtmlBody?.GetBodyAsText(), message.TextBody?.GetBodyAsText());

                var attachments = new List<EmailFileAttachment>();
                foreach (MsgReader.Mime.MessagePart part in message.Attachments)
                {
                    attachments.Add(new EmailFileAttachment(part.FileName, part.Body));
                }

                Attachements = attachments;
            }
        }

        private void SetBody(string html, string text)
        {
            if (!string.IsNullOrWhiteSpace(html))
            {
                DocumentFormat = DocumentFormat.Html;
                Body = html;
            }
            else
            {
                DocumentFormat = DocumentFormat.PlainText;
                Body = text;
            }
        }
    }
}
