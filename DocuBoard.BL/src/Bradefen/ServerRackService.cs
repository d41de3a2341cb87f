/*
 * Forwards every server rack operation to the host's web service and turns each reply into a
 * Result for the caller. The operations cover racks, rack items, three tree lookups (categories,
 * manufacturers, templates) and device images. Each method builds a Request carrying the current
 * ticket and one payload (a filter, a DTO list or an id list) and sends it through the singleton
 * client's CallAsync. Get and save calls map the Response into a List of DTOs, while delete calls
 * return only a non-generic Result. No state is kept between calls, so the methods can be called
 * in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ServerRack;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Stateless pass-through to the host. Every method sends one request through
    /// the shared web service client and wraps the answer in a Result. Filters,
    /// lists and ids go out unchanged, so null or empty input is left to the host and the protocol
    /// client.
    /// </summary>
    public class ServerRackService : IServerRackService
    {
        /// <summary>
        /// The Request is built inside the lambda handed to CallAsync, so TicketManager.Ticket is
        /// read when the client runs that lambda, not when this method is entered. ToResult
        /// converts the host's Response, and Map's ToList turns the response contents into a new
        /// List of rack DTOs.
        /// </summary>
        public async Task<Result<List<ServerRackDTO>>> GetServerRacks(ServerRackFilter filter)
        {
            Response<ServerRackDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            // The same ToResult then Map ToList step closes every get and save method below, so a
            // change to how responses become lists has to be made in each of them.
            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// All racks go out in one ServerRackSaveMultiple request rather than one call per rack.
        /// The returned list is built from the host's response, not from the racks argument, so
        /// callers that need the stored state should read the result.
        /// </summary>
        public async Task<Result<List<ServerRackDTO>>> SaveServerRacks(List<ServerRackDTO> racks)
        {
            Response<ServerRackDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackSaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(racks)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Delete calls map no payload. The caller learns only whether the host's Response
        /// converted to a successful Result, and the whole id list is sent in a single request.
        /// </summary>
        public async Task<Result> DeleteServerRacks(List<int> i3Ds)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackDeleteMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(i3Ds)))).ToResult();
        }

        /// <summary>
        /// Same shape as GetServerRacks, but aimed at ServerRackItemGetByFilter with a rack item
        /// filter.
        /// </summary>
        public async Task<Result<List<ServerRackItemDTO>>> GetServerRackItems(ServerRackItemFilter filter)
        {
            Response<ServerRackItemDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackItemGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// The parameter is named racks but holds rack item DTOs, and they are sent together
        /// through ServerRackItemSaveMultiple.
        /// </summary>
        public async Task<Result<List<ServerRackItemDTO>>> SaveServerRackItems(List<ServerRackItemDTO> racks)
        {
            Response<ServerRackItemDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackItemSaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(racks)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Rack items are deleted by id list, like racks and device images, not by filter.
        /// </summary>
        public async Task<Result> DeleteServerRackItems(List<int> i3Ds)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackItemDeleteMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(i3Ds)))).ToResult();
        }

        /// <summary>
        /// This is the first of three tree lookups (categories, manufacturers, templates). Each has
        /// its own filter type and endpoint but follows the identical request and mapping path.
        /// </summary>
        public async Task<Result<List<ServerRackTreeCategoryDTO>>> GetServerRackTreeCategories(ServerRackTreeCategoryFilter filter)
        {
            Response<ServerRackTreeCategoryDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeCategoryGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// The method name is singular, but it still returns a list of every manufacturer the host
        /// matches for the filter.
        /// </summary>
        public async Task<Result<List<ServerRackTreeManufacturerDTO>>> GetServerRackTreeManufacturer(ServerRackTreeManufacturerFilter filter)
        {
            Response<ServerRackTreeManufacturerDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeManufacturerGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeTemplateDTO>>> GetServerRackTreeTemplates(ServerRackTreeTemplateFilter filter)
        {
            Response<ServerRackTreeTemplateDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeTemplateGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// The SaveOrUpdate names use the same SaveMultiple endpoints as the Save methods above.
        /// Whether an entry is inserted or updated is decided by the host from the DTOs, not here.
        /// </summary>
        public async Task<Result<List<ServerRackTreeCategoryDTO>>> SaveOrUpdateServerRackTreeCategories(List<ServerRackTreeCategoryDTO> categories)
        {
            Response<ServerRackTreeCategoryDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeCategorySaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(categories)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Manufacturers are sent as one list in one request, and the host's returned list is
        /// mapped back.
        /// </summary>
        public async Task<Result<List<ServerRackTreeManufacturerDTO>>> SaveOrUpdateServerRackTreeManufacturer(List<ServerRackTreeManufacturerDTO> manufacturer)
        {
            Response<ServerRackTreeManufacturerDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeManufacturerSaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(manufacturer)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Templates follow the same single-request save and map-back path as categories and
        /// manufacturers.
        /// </summary>
        public async Task<Result<List<ServerRackTreeTemplateDTO>>> SaveOrUpdateServerRackTreeTemplates(List<ServerRackTreeTemplateDTO> templates)
        {
            Response<ServerRackTreeTemplateDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeTemplateSaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(templates)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Tree entities are deleted by filter rather than by ids, so the host decides which rows
        /// the filter matches. A broad filter can therefore remove more than the caller sees.
        /// </summary>
        public async Task<Result> DeleteServerRackTreeCategoriesByFilter(ServerRackTreeCategoryFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeCategoryDeleteByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)))).ToResult();
        }

        /// <summary>
        /// Same filter-based delete as for categories, but for manufacturers. Only success or
        /// failure is returned.
        /// </summary>
        public async Task<Result> DeleteServerRackTreeManufacturerByFilter(ServerRackTreeManufacturerFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeManufacturerDeleteByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)))).ToResult();
        }

        /// <summary>
        /// Filter-based delete for templates. No list of deleted entries comes back.
        /// </summary>
        public async Task<Result> DeleteServerRackTreeTemplatesByFilter(ServerRackTreeTemplateFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackTreeTemplateDeleteByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)))).ToResult();
        }

        /// <summary>
        /// Device images are saved in one request, and the host's stored versions are returned as a
        /// list.
        /// </summary>
        public async Task<Result<List<ServerRackDeviceImageDTO>>> SaveOrUpdateServerRackDeviceImages(List<ServerRackDeviceImageDTO> images)
        {
            Response<ServerRackDeviceImageDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackDeviceImageSaveMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(images)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Device images are read by filter through ServerRackDeviceImageGetByFilter and mapped to
        /// a list like the other getters.
        /// </summary>
        public async Task<Result<List<ServerRackDeviceImageDTO>>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter)
        {
            Response<ServerRackDeviceImageDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackDeviceImageGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        /// <summary>
        /// Device images are removed by id list, so callers need the ids from a previous get or
        /// save result.
        /// </summary>
        public async Task<Result> DeleteServerRackDeviceImages(List<int> i3Ds)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ServerRackDeviceImageDeleteMultiple(new Request { Ticket = TicketManager.Ticket }.SetReqObject(i3Ds)))).ToResult();
        }
    }
}
