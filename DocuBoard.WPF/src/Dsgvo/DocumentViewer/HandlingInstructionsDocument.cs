/*
 * Adapts stored handling-instruction records to the document viewer's IDocument and
 * IDocumentAccessor abstractions. HandlingInstructionsDocument wraps one
 * AssetManagementHandlingInstructionsDTO and takes its DocumentName as the display name. The
 * accessor casts each document it receives back to that wrapper and uses the DTO's I3D to read or
 * write the file bytes through the handling-instructions service. Service errors are shown in an
 * error message box from the IoC container instead of being thrown.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction;
using DocuBoard.WPF.Resources;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Privacy;
using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests;

namespace DocuBoard.WPF.Views.Dsgvo.DocumentViewer;

public class HandlingInstructionsDocument : IDocument
{
    public HandlingInstructionsDocument(AssetManagementHandlingInstructionsDTO actualDocument)
    {
        this.ActualDocument = actualDocument;
        // Name is copied once here, so a later change to ActualDocument.DocumentName does not
        // change what the viewer shows.
        this.Name = this.ActualDocument.DocumentName;
    }

    public AssetManagementHandlingInstructionsDTO ActualDocument { get; }
    public string Name { get; }
}

public class HandlingInstructionsDocumentAccessor : IDocumentAccessor
{
    private readonly IAssetManagementHandlingInstructionsService _directoryService;

    public HandlingInstructionsDocumentAccessor(IAssetManagementHandlingInstructionsService directoryService)
    {
        this._directoryService = directoryService;
    }

    public async Task<byte[]> GetDocumentData(IDocument document)
    {
        // The direct cast throws InvalidCastException for any other IDocument type, so this
        // accessor only works with HandlingInstructionsDocument instances.
        var handlingInstructionsDocument = (HandlingInstructionsDocument)document;
        Result<byte[]> result = await this._directoryService.GetDocumentByFilter(handlingInstructionsDocument.ActualDocument.I3D);

        if (result.IsError)
        {
            IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>()
                .ShowError(result.Message, LocalizedStrings.Error, System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);

            // Null tells the viewer there is no data; the user has already seen the error.
            return null;
        }

        return result.Data;
    }

    public async Task SaveDocumentData(IDocument document, byte[] changes)
    {
        var handlingInstructionsDocument = (HandlingInstructionsDocument)document;

        // A failed save shows the service message; the stored document name is kept.
        var result = await this._directoryService.SetDocumentByFilter(new SetHandlingInstructionsDocumentsRequest() { Document = changes, HandlingInstructionI3D = handlingInstructionsDocument.ActualDocument.I3D, DocumentName = handlingInstructionsDocument.ActualDocument.DocumentName});

        // The failure is only reported to the user, so the caller cannot tell that the save did
        // not happen.
        if (result.IsError)
        {
            IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>()
                .ShowError(result.Message, LocalizedStrings.Error, System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);
        }
    }
}
