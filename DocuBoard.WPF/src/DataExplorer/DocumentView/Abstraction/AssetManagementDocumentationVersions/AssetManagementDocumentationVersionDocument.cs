using System;
using System.Threading.Tasks;
using System.Windows;
using DocuBoard.Contracts.Documentation;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.AssetManagementDocumentationVersions
{
    /// <summary>
    /// A stored version of a documentation file, keyed by the version's I3D.
    /// </summary>
    public class AssetManagementDocumentationVersionDocument : IDocument
    {
        public AssetManagementDocumentationVersionDocument(int versionI3D, string name)
        {
            VersionI3D = versionI3D;
            Name = name;
        }

        public int VersionI3D { get; }
        public string Name { get; }
    }

    /// <summary>
    /// Loads a stored version through the documentation service; stored versions are not changed,
    /// so saving keeps them as they are.
    /// </summary>
    public class AssetManagementDocumentationVersionAccessor : IDocumentAccessor
    {
        private readonly IDocumentationService _documentationService;
        private readonly IMessageManager _messageManager;

        public AssetManagementDocumentationVersionAccessor(IDocumentationService documentationService, IMessageManager messageManager)
        {
            _documentationService = documentationService;
            _messageManager = messageManager;
        }

        public async Task<byte[]> GetDocumentData(IDocument document)
        {
            var result = await _documentationService.GetDocumentationVersionAsync(((AssetManagementDocumentationVersionDocument)document).VersionI3D);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AssetManagementDocumentationVersionAccessor_GetDocumentData_BeimLadenDerVersion2IstFolgenderFehlerAuftreten01, Environment.NewLine, result.Message, document.Name),
                    LocalizedStrings.AssetManagementDocumentationVersionAccessor_GetDocumentData_FehlerBeimLadenDerVersion, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return result.Data;
        }

        public Task SaveDocumentData(IDocument document, byte[] changes)
        {
            return Task.CompletedTask;
        }
    }
}
