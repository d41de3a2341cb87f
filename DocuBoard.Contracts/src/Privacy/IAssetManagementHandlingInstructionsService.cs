/*
 * Manages handling instructions selected by filter, and their attached documents selected by
 * instruction key or request object.
 */
using TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Privacy
{
    public interface IAssetManagementHandlingInstructionsService
    {
        Task<Result<List<AssetManagementHandlingInstructionsDTO>>> GetHandlingInstructionsByFilter(HandlingInstructionsFilter filter);

        Task<Result<List<AssetManagementHandlingInstructionsDTO>>> SaveOrUpdateHandlingInstructions(List<AssetManagementHandlingInstructionsDTO> toSave);

        Task<Result> DeleteHandlingInstructions(HandlingInstructionsFilter filter);

        /// <summary>
        /// Despite its name, it takes a single integer key, not a filter, and returns the document
        /// as raw bytes.
        /// </summary>
        Task<Result<byte[]>> GetDocumentByFilter(int handlingInstructionI3D);

        /// <summary>
        /// Takes a request object rather than a filter and returns a bare Result.
        /// </summary>
        Task<Result> SetDocumentByFilter(SetHandlingInstructionsDocumentsRequest request);
    }
}
