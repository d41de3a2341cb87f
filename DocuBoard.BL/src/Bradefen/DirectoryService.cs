/*
 * Sends a document request to the remote file-management service under the current ticket and
 * reports only the outcome as a Result.
 */
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen;

public class DirectoryService : IDirectoryService
{
    public async Task<Result> AddReportToOrder(byte[] reportData, int orderI3D)
    {
        // The typed DocumentDTO response is reduced by ToResult to a plain Result, so no document
        // data reaches the caller.
        Response<DocumentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.AddCustomerDocuments(new Request
        {
            Ticket = TicketManager.Ticket
        }, null));
        return response.ToResult();
    }
}
