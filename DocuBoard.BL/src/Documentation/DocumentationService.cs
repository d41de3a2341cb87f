/*
 * Fetches and saves documentation content through the Bradefen web service. Each method wraps its
 * arguments in a request stamped with the current ticket from TicketManager and the DocuBoard
 * client application id, awaits the remote call and turns the response into a Result. The methods
 * keep no state of their own and need no call order.
 */
using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Applications;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Documentation;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Documentation
{
    public class DocumentationService : IDocumentationService
    {
        /// <summary>
        /// Returns the file's content as bytes, chosen by the file's I3D value.
        /// </summary>
        public async Task<Result<byte[]>> GetDocumentationFileAsync(int fileI3D)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDocumentationFile(new Request { Ticket = TicketManager.Ticket }, fileI3D, ApplicationsInfos.DocuBoardClient.ApplicationId));

            return result.ToSingleResult();
        }

        /// <summary>
        /// The whole request object travels as the Data of a typed Request; only a non-generic
        /// Result comes back, with no payload.
        /// </summary>
        public async Task<Result> SaveDocumentationFileAsync(SaveAssetManagementDocumentationFileContentRequest request)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveDocumentationFile(new Request<SaveAssetManagementDocumentationFileContentRequest> { Ticket = TicketManager.Ticket, Data = request }, ApplicationsInfos.DocuBoardClient.ApplicationId));

            return result.ToResult();
        }

        /// <summary>
        /// Follows the same path as GetDocumentationFileAsync but fetches a stored version's bytes
        /// by its I3D.
        /// </summary>
        public async Task<Result<byte[]>> GetDocumentationVersionAsync(int versionI3D)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDocumentationVersion(new Request { Ticket = TicketManager.Ticket }, versionI3D, ApplicationsInfos.DocuBoardClient.ApplicationId));

            return result.ToSingleResult();
        }
    }
}
