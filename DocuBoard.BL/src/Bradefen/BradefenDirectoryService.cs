/*
 * Passes directory and document operations through to the Bradefen web service, using the shared
 * connection singleton. Each argument goes through ToRequest, which attaches the ticket
 * TicketManager holds at call time, so authentication must already have stored a ticket. Each
 * typed Response is then converted into a Result for the caller. No method catches exceptions.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
	public class BradefenDirectoryService : IBradefenDirectoryService
	{
		public async Task<Result<DirectoryDTO>> GetDirectoryReference(GetDirectoryReferenceRequest request)
		{
			Response<DirectoryDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDirectoryReference(request.ToRequest()));
			return response.ToSingleResult();
		}
		
		public async Task<Result<List<DocumentDTO>>> GetDocumentsFromDirectory(int directoryId)
		{
			// The response is typed per DocumentDTO, and ToListResult gathers its contents into
			// the List that this method promises.
			Response<DocumentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDocuments(directoryId.ToRequest()));

			return response.ToListResult();
		}

		public async Task<Result<DocumentDTO>> GetDocument(int documentId)
		{
			Response<DocumentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetDocument(documentId.ToRequest()));
			return response.ToSingleResult();
		}
		
		public async Task<Result<DocumentDTO>> AddDocumentToDirectory(AddDocumentToDirectoryRequest request)
		{
			Response<DocumentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.AddDocumentToDirectory(request.ToRequest()));
			return response.ToSingleResult();
		}
		
		public async Task<Result<bool>> DeleteDocument(int documentId)
		{
			// The bool payload is passed through unchanged to the caller as the Result's single
			// value.
			Response<bool> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.DeleteDocument(documentId.ToRequest()));
			return response.ToSingleResult();
		}
		
		public async Task<Result<DocumentDTO>> UpdateDocument(UpdateDocumentRequest request)
		{
			Response<DocumentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.UpdateDocument(request.ToRequest()));
			return response.ToSingleResult();
		}
	}
}
