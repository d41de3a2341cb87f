using Bradefen.Host.RestRequests;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for stored directories and documents. DeleteDocument returns Result of bool, so the
    /// call can succeed while the flag is false, and callers should check both the Result and the
    /// bool.
    /// </summary>
    public interface IBradefenDirectoryService
    {
        /// <summary>
        /// Get a bradefen directory reference through its id
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<Result<DirectoryDTO>> GetDirectoryReference(GetDirectoryReferenceRequest request);
        /// <summary>
        /// Get bradefen documents from a directory via its id
        /// </summary>
        /// <param name="directoryId"></param>
        /// <returns></returns>
        Task<Result<List<DocumentDTO>>> GetDocumentsFromDirectory(int directoryId);
        /// <summary>
        /// Get a bradefen document by id
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        Task<Result<DocumentDTO>> GetDocument(int documentId);
        /// <summary>
        /// Create a document based on the request parameters
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<Result<DocumentDTO>> AddDocumentToDirectory(AddDocumentToDirectoryRequest request);

        /// <summary>
        /// Delete a document by id
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        Task<Result<bool>> DeleteDocument(int documentId);

        /// <summary>
        /// Update a document based on the request parameters
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<Result<DocumentDTO>> UpdateDocument(UpdateDocumentRequest request);
    }
}
