/*
 * Forwards diagram and diagram-shape operations to the remote web service, one remote call per
 * method. Each method builds a Request holding the current TicketManager.Ticket, sends it through
 * the shared ConnectionGenericRestfulService instance, and converts the Response into a Result.
 * The class holds no fields, so nothing is shared between calls except that singleton and the
 * ticket.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen;

public class DiagramService : IDiagramService
{
    public async Task<Result<List<AssetManagementDiagramDTO>>> LoadDiagrams(AssetManagementDiagramFilterRequest request)
    {
        // The ticket is read when the call is made, so each call carries whatever ticket
        // TicketManager holds at that moment; the filter goes as a second argument beside the
        // Request.
        Response<AssetManagementDiagramDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.LoadDiagrams(new Request
        {
            Ticket = TicketManager.Ticket
        }, request));
        // ToResult turns the typed response into a Result whose payload is a list of diagrams.
        return response.ToResult();
    }

    public async Task<Result> SaveDiagram(AssetManagementDiagramDTO diagram)
    {
        Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.SaveDiagram(new Request
        {
            Ticket = TicketManager.Ticket
        }, diagram));
        // SaveDiagram yields a non-generic Response, so the Result reports only the outcome with
        // no payload.
        return response.ToResult();
    }

    // shapes
    public async Task<Result<List<DiagramShapeDTO>>> GetDiagramShapes()
    {
        Response<DiagramShapeDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.GetDiagramShapes(new Request
        {
            Ticket = TicketManager.Ticket
        }));
        return response.ToResult();
    }

    public async Task<Result<DiagramShapeDTO>> SaveDiagramShape(DiagramShapeDTO shape)
    {
        Response<DiagramShapeDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.SaveDiagramShape(new Request
        {
            Ticket = TicketManager.Ticket
        }, shape));
        // ToSingleResult is used instead of ToResult because the caller expects the one saved
        // shape back, not a list.
        return response.ToSingleResult();
    }

    public async Task<Result> DeleteDiagramShape(DiagramShapeDTO shape)
    {
        Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.DeleteDiagramShape(new Request
        {
            Ticket = TicketManager.Ticket
        }, shape));
        return response.ToResult();
    }
}
