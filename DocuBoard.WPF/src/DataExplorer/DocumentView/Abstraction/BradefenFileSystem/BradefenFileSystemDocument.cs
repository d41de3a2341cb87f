using System.Threading.Tasks;
using System.Windows;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.BradefenFileSystem
{
    /// <summary>
    /// A document of the Bradefen file system, shown under its stored name.
    /// </summary>
    public class BradefenFileSystemDocument : IDocument
    {
        public BradefenFileSystemDocument(DocumentDTO actualDocument)
        {
            ActualDocument = actualDocument;
            Name = actualDocument.Name;
        }

        public DocumentDTO ActualDocument { get; }
        public string Name { get; }
    }

    /// <summary>
    /// Loads and stores a file-system document through the directory service, keyed by its I3D.
    /// </summary>
    public class BradefenFileSystemDocumentAccessor : IDocumentAccessor
    {
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IMessageManager _messageManager;

        public BradefenFileSystemDocumentAccessor(IBradefenDirectoryService directoryService, IMessageManager messageManager)
        {
            _directoryService = directoryService;
            _messageManager = messageManager;
        }

        public async Task<byte[]> GetDocumentData(IDocument document)
        {
            var result = await _directoryService.GetDocument(((BradefenFileSystemDocument)document).ActualDocument.I3D);
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return result.Data?.FileData;
        }

        public async Task SaveDocumentData(IDocument document, byte[] changes)
        {
            var fileSystemDocument = (BradefenFileSystemDocument)document;
            var result = await _directoryService.UpdateDocument(new UpdateDocumentRequest
            {
                DocumentID = fileSystemDocument.ActualDocument.I3D,
                FileData = changes,
                Filename = fileSystemDocument.Name
            });
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
