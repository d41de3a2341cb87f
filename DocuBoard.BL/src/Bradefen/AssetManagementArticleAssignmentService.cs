/*
 * Wraps three calls to the Bradefen web service for asset-management article assignments: fetching
 * them, deleting them by a list of ints, and saving or updating a list of DTOs. Each method goes
 * through the shared connection singleton's CallAsync, sends the current ticket from
 * TicketManager, and turns the response into a Result with ToResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementArticleAssignmentService : IAssetManagementArticleAssignmentService
    {
        public async Task<Result<List<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementArticleAssignmentDTO>>>
            GetAssetManagementArticleAssignment()
        {
            // The fetch uses a dedicated service method with a Request that carries only the
            // ticket.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                bradefen => bradefen.GetAssetManagementArticleAssignment(new Request
                {
                    Ticket = TicketManager.Ticket
                }))).ToResult();
        }

        public async Task<Result> DeleteAssetManagementArticleAssignment(List<int> types)
        {
            // The server method name comes from nameof, so renaming
            // DeleteAssetManagementArticleAssignment on the service type changes the name sent in
            // the generic call.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(bradefen =>
                bradefen.CallGenericApi(
                    new RequestParameter<List<int>>(types, "types"),
                    nameof(bradefen.DeleteAssetManagementArticleAssignment),
                    TicketManager.Ticket));
            return response.ToResult();
        }

        public async Task<Result<List<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementArticleAssignmentDTO>>>
            SaveOrUpdateAssetManagementArticleAssignment(
                List<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementArticleAssignmentDTO> assignments)
        {
            // Unlike the delete, this generic call names the DTO type, and the method returns the
            // resulting list.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                bradefen => bradefen.CallGenericApi<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementArticleAssignmentDTO>(new RequestParameter<List<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementArticleAssignmentDTO>>(assignments, "types"),
                    nameof(bradefen.SaveOrUpdateAssetManagementArticleAssignment),
                    TicketManager.Ticket))).ToResult();
        }
    }
}
