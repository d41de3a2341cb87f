using System;
using System.Threading.Tasks;
using System.Windows;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Documentation;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.AssetManagementDocumentationFiles
{
    /// <summary>
    /// The current content of a documentation file, keyed by the file's I3D.
    /// </summary>
    public class AssetManagementDocumentationFileDocument : IDocument
    {
        public AssetManagementDocumentationFileDocument(int fileI3D, string name)
        {
            FileI3D = fileI3D;
            Name = name;
        }

        public int FileI3D { get; }
        public string Name { get; }
    }

    /// <summary>
    /// Loads and saves a documentation file's content through the documentation service.
    /// </summary>
    public class AssetManagementDocumentationFileAccessor : IDocumentAccessor
    {
        private readonly IDocumentationService _documentationService;
        private readonly IMessageManager _messageManager;

        public AssetManagementDocumentationFileAccessor(IDocumentationService documentationService, IMessageManager messageManager)
        {
            _documentationService = documentationService;
            _messageManager = messageManager;
        }

        public async Task<byte[]> GetDocumentData(IDocument document)
        {
            var result = await _documentationService.GetDocumentationFileAsync(((AssetManagementDocumentationFileDocument)document).FileI3D);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AssetManagementDocumentationFileAccessor_GetDocumentData_BeimLadenDerDatei2IstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message, document.Name),
                    LocalizedStrings.AssetManagementDocumentationFileAccessor_GetDocumentData_FehlerBeimLadenDerDatei, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return result.Data;
        }

        public async Task SaveDocumentData(IDocument document, byte[] changes)
        {
            var result = await _documentationService.SaveDocumentationFileAsync(new SaveAssetManagementDocumentationFileContentRequest
            {
                FileI3D = ((AssetManagementDocumentationFileDocument)document).FileI3D,
                Content = changes
            });
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
