/*
 * Reads, saves and deletes documentation design settings on the Bradefen web service for three
 * kinds of object: page styles, table styles and header styles. Each kind has a get-by-filter, a
 * save-or-update and a delete-by-filter method, and every call goes through the shared connection
 * singleton. Each method wraps its argument in a request together with TicketManager's current
 * ticket, so a ticket must be available before any call. Get and save methods return lists built
 * from the service response, while delete methods return no value.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.RoleAndRights;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.DocumentationDesignSettings;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.Documentation;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen.Documentation;
using System.Threading.Tasks;
using System;
using Bradefen.Host.Messages;
using System.Collections.Generic;

namespace DocuBoard.BL.Bradefen.Documentation.DocumentationDesignService;

/// <summary>
/// Holds no fields; the ticket and the connection are read anew on every call.
/// </summary>
public class DocumentationDesignSettingsService : IDocumentationDesignSettingsService
{

    /// <summary>
    /// The filter is sent unchanged, so the service decides which page styles match, and the
    /// returned list holds whatever the response carries.
    /// </summary>
    public async Task<List<DocumentationPagesStylesDTO>> GetDocumentationPageStylesByFilter(DocumentationPagesStylesFilter filter)
    {
        Response<DocumentationPagesStylesDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDocumentationPageStylesByFilter(new GetDocumentationPagesStylesByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
        return result.ToList();
    }

    /// <summary>
    /// Takes a single style object but still returns a list, because the response goes through the
    /// same ToList step as the query methods.
    /// </summary>
    public async Task<List<DocumentationPagesStylesDTO>> SaveOrUpdateDocumentationPagesStyles(DocumentationPagesStylesDTO assignments)
    {
        Response<DocumentationPagesStylesDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDocumentationPagesStyles(new SaveOrUpdateDocumentationPagesStylesRequest
        {
            Ticket = TicketManager.Ticket,
            Object = assignments
        }));
        return result.ToList();
    }

    /// <summary>
    /// The call is awaited, so the task completes only after the service replies; the response
    /// stays in a local and no outcome reaches the caller.
    /// </summary>
    public async Task DeleteDocumentationPagesStylesByFilter(DocumentationPagesStylesFilter filter)
    {
        Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDocumentationPagesStylesByFilter(new DeleteDocumentationPagesStylesByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
    }

    /// <summary>
    /// Table styles have their own filter type, separate from the page-style filter, but they are
    /// fetched the same way with the ticket attached.
    /// </summary>
    public async Task<List<DocumentationPagesTableStyleDTO>> GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(DocumentationPagesTableStyleFilter filter)
    {
        Response<DocumentationPagesTableStyleDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(new GetAssetManagementDocumentationDesignSettingsTableObjectsByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
        return result.ToList();
    }

    /// <summary>
    /// Unlike page styles, table styles are saved as a whole list in one request, so several rows
    /// go to the service in a single call.
    /// </summary>
    public async Task<List<DocumentationPagesTableStyleDTO>> SaveOrUpdateDocumentationDesignSettingsTable(List<DocumentationPagesTableStyleDTO> assignments)
    {
        Response<DocumentationPagesTableStyleDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDocumentationDesignSettingsTable(new SaveOrUpdateDocumentationDesignSettingsTableRequest
        {
            Ticket = TicketManager.Ticket,
            Object = assignments
        }));
        return result.ToList();
    }

    /// <summary>
    /// Follows the same pattern as the page-style delete: the ticket is attached, the call is
    /// awaited and nothing is returned.
    /// </summary>
    public async Task DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilter(DocumentationPagesTableStyleFilter filter)
    {
        Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilter(new DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
    }

    /// <summary>
    /// Header styles follow the same get, save and delete pattern, each with its own filter and DTO
    /// types.
    /// </summary>
    public async Task<List<DocumentationPagesHeaderStyleDTO>> GetAssetManagementDocumentationDesignHeaderObjectsByFilter(DocumentationPagesHeaderStyleFilter filter)
    {
        Response<DocumentationPagesHeaderStyleDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDocumentationDesignHeaderObjectsByFilter(new GetAssetManagementDocumentationDesignHeaderObjectsByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
        return result.ToList();
    }

    /// <summary>
    /// Sends the whole header list in one request, as the table save does, and returns the
    /// converted response as a list.
    /// </summary>
    public async Task<List<DocumentationPagesHeaderStyleDTO>> SaveOrUpdateAssetManagementDocumentationDesignHeaderObjects(List<DocumentationPagesHeaderStyleDTO> assignments)
    {
        Response<DocumentationPagesHeaderStyleDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementDocumentationDesignHeaderObjects(new SaveOrUpdateAssetManagementDocumentationDesignHeaderObjectsRequest
        {
            Ticket = TicketManager.Ticket,
            Object = assignments
        }));
        return result.ToList();
    }

    /// <summary>
    /// Removes the header objects that match the filter; as with the other deletes, the caller gets
    /// only the completion of the task.
    /// </summary>
    public async Task DeleteAssetManagementDocumentationDesignHeaderObjectsByFilter(DocumentationPagesHeaderStyleFilter filter)
    {
        Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementDocumentationDesignHeaderObjectsByFilter(new DeleteAssetManagementDocumentationDesignHeaderObjectsByFilterRequest
        {
            Ticket = TicketManager.Ticket,
            Filter = filter
        }));
    }
}
