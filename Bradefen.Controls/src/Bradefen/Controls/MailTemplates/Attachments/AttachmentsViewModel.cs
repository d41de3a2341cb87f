using Bradefen.Controls.MailTemplates.Interfaces;
using Bradefen.Core.Mvvm;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;

namespace Bradefen.Controls.MailTemplates.Attachments
{
    /// <summary>
    /// The global mail template attachments (those of no branch, account or other scope): list,
    /// add from a file, remove.
    /// </summary>
    public class AttachmentsViewModel : BindableBase
    {
        private readonly IMailTemplatesDialogManager _dialogManager;
        private readonly IMailTemplatesConnector _connector;
        private MailTemplateAttachmentDTO _selectedAttachment;

        public BradefenObservableCollection<MailTemplateAttachmentDTO> Attachments { get; } = new BradefenObservableCollection<MailTemplateAttachmentDTO>();

        public MailTemplateAttachmentDTO SelectedAttachment
        {
            get => _selectedAttachment;
            set => SetProperty(ref _selectedAttachment, value, () => SelectedAttachment);
        }

        public AsyncCommand AddCommand { get; }
        public AsyncCommand RemoveCommand { get; }

        public AttachmentsViewModel(IMailTemplatesDialogManager dialogManager, IMailTemplatesConnector connector)
        {
            _dialogManager = dialogManager;
            _connector = connector;
            AddCommand = new AsyncCommand(AddAsync);
            RemoveCommand = new AsyncCommand(RemoveAsync, () => SelectedAttachment != null);
            LoadAsync();
        }

        private async Task LoadAsync()
        {
            var attachments = await _connector.GetGlobalMailTemplateAttachments();
            Attachments.ReplaceAllWith(attachments.Data ?? Enumerable.Empty<MailTemplateAttachmentDTO>());
        }

        private async Task AddAsync()
        {
            var openFileDialogService = new OpenFileDialogService { CheckFileExists = true };
            if (!openFileDialogService.ShowDialog())
                return;

            var fileName = openFileDialogService.GetFullFileName();
            var fileData = File.ReadAllBytes(fileName);
            var saved = await _connector.SaveMailTemplateAttachment(new MailTemplateAttachmentDTO
            {
                Name = Path.GetFileName(fileName),
                FileData = fileData,
                FileSize = fileData.Length,
                CreatedAt = DateTime.Now
            });
            if (saved.Data != null)
                Attachments.Add(saved.Data);
        }

        private async Task RemoveAsync()
        {
            await _connector.DeleteMailTemplateAttachments(new[] { SelectedAttachment }.ToList());
            Attachments.Remove(SelectedAttachment);
            SelectedAttachment = null;
        }
    }
}
