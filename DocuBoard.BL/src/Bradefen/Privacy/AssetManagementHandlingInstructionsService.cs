using Bradefen.Host.Client;
using Bradefen.Host.Client.ExtensionMethods;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.Privacy;
using DocuBoard.DAL;
using DocuBoard.Logging.Util;

namespace DocuBoard.BL.Bradefen.Privacy
{
    /// <summary>
    /// Defines the <see cref="AssetManagementHandlingInstructionsService" />
    /// </summary>
    public class AssetManagementHandlingInstructionsService : IAssetManagementHandlingInstructionsService
    {
        /// <summary>
        /// Ruft Data Protection Privacy Handling Instructions ab.
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Asset Management Handling Instructions DTOs</returns>
        public async Task<Result<List<AssetManagementHandlingInstructionsDTO>>> GetHandlingInstructionsByFilter(HandlingInstructionsFilter filter)
        {
            try
            {
                if (filter == null) return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure("Es wurde kein Auftrag erkannt");
                Response<AssetManagementHandlingInstructionsDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementHandlingInstructions(filter.ToRequest()));
                if (response.Error != null)
                    return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure(response.Error.MessageText);

                // The service's elements are passed back unchanged, so an empty list means nothing
                // matched rather than a failure.
                return Result<List<AssetManagementHandlingInstructionsDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Speichert oder aktuellisiert Handling Instructions
        /// </summary>
        /// <param name="toSave">Anweisungslisten, die gespeichert oder aktualisiert werden sollen</param>
        /// <returns>Asset Management Handling Instructions DTOs</returns>
        public async Task<Result<List<AssetManagementHandlingInstructionsDTO>>> SaveOrUpdateHandlingInstructions(List<AssetManagementHandlingInstructionsDTO> toSave)
        {
            try
            {
                if (toSave == null) return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure("Keine Aufgaben wurden zum Speichern übergeben");
                Response<AssetManagementHandlingInstructionsDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementHandlingInstructionsEdit(toSave.ToRequest()));
                if (response.Error != null)
                    return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure(response.Error.MessageText);

                return Result<List<AssetManagementHandlingInstructionsDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<AssetManagementHandlingInstructionsDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Löscht Data Protection Privacy Handling Instructions.
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Ergebnis der Löschung</returns>
        public async Task<Result> DeleteHandlingInstructions(HandlingInstructionsFilter filter)
        {
            try
            {
                if (filter == null) return Result.Failure("Es wurde kein Auftrag erkannt");
                // Delete takes the read's filter, so the same filter fields select what gets
                // removed.
                Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementHandlingInstructions(filter.ToRequest()));
                if (response.Error != null)
                    return Result.Failure(response.Error.MessageText);

                return Result.Successful();
            }
            catch (Exception e)
            {
                return Result.Failure(e);
            }
        }

        /// <summary>
        /// Gets ein Dokument als Byte-Stream
        /// </summary>
        /// <param name="handlingInstructionI3D">Handling Instruction Id</param>
        /// <returns>Document als Bytestream</returns>
        public async Task<Result<byte[]>> GetDocumentByFilter(int handlingInstructionI3D)
        {
            try
            {
                Response<byte[]> content = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementHandlingInstructionsDocumentDownload(handlingInstructionI3D.ToRequest()));

                // Only the first element is returned. If the element list is empty, the indexer
                // throws and the catch reports a failed result.
                return Result<byte[]>.Successful(content.Elements[0]);
            }
            catch (Exception e)
            {
                return Result<byte[]>.Failure(e);
            }
        }

        /// <summary>
        /// setzt Ein dokument mittels requestobjekt
        /// </summary>
        /// <param name="request">Uploaderequest mit fies, handleinginstructionId</param>
        /// <returns>Ergebnis der Anfrage</returns>
        public async Task<Result> SetDocumentByFilter(SetHandlingInstructionsDocumentsRequest request)
        {
            try
            {
                Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetHandlingInstructionsDocuments(request.ToRequest()));
                if(response.Error != null)
                {
                    return Result.Failure(response.Error.MessageText);
                }
                return Result.Successful();
            }
            catch (Exception e)
            {
                // Unlike the other methods, exceptions are logged and rethrown as a new exception
                // carrying the logging helper's return text. Callers must catch instead of
                // checking a Result.
                throw new Exception(ExceptionHandler.LogException(e));
            }
        }
    }
}
