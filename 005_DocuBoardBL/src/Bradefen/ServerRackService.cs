using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ServerRack;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Stateless pass-through to the host. Every method sends one request through
    /// DocuBoardEnvironment.Communicator.ProtocolClient and wraps the answer in a Result. Filters,
    /// lists and ids go out unchanged, so null or empty input is left to the host and the protocol
    /// client.
    /// </summary>
    public class ServerRackService : IServerRackService
    {
        public async Task<Result<List<ServerRackDTO>>> GetServerRacks(ServerRackFilter filter)
        {
            Response<ServerRackDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackGetByFilterRequest(filter);

            // The Response is turned into a Result first, and its items are then copied into a new
            // List by ToList, so the caller can change that list without touching the response.
            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackDTO>>> SaveServerRacks(List<ServerRackDTO> racks)
        {
            // The returned list is the host's copy of the saved racks, not the list passed in.
            // Callers that need the stored state should read it from the result.
            Response<ServerRackDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackSaveMultipleRequest(racks);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result> DeleteServerRacks(List<int> i3Ds)
        {
            // Only success or failure comes back. The host's answer is not read for which racks
            // were removed.
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackDeleteMultipleRequest(i3Ds)).ToResult();
        }

        public async Task<Result<List<ServerRackItemDTO>>> GetServerRackItems(ServerRackItemFilter filter)
        {
            Response<ServerRackItemDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackItemGetByFilterRequest(filter);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackItemDTO>>> SaveServerRackItems(List<ServerRackItemDTO> racks)
        {
            Response<ServerRackItemDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackItemSaveMultipleRequest(racks);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result> DeleteServerRackItems(List<int> i3Ds)
        {
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackItemDeleteMultipleRequest(i3Ds)).ToResult();
        }

        public async Task<Result<List<ServerRackTreeCategoryDTO>>> GetServerRackTreeCategories(ServerRackTreeCategoryFilter filter)
        {
            Response<ServerRackTreeCategoryDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeCategoryGetByFilterRequest(filter);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeManufacturerDTO>>> GetServerRackTreeManufacturer(ServerRackTreeManufacturerFilter filter)
        {
            Response<ServerRackTreeManufacturerDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeManufacturerGetByFilterRequest(filter);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeTemplateDTO>>> GetServerRackTreeTemplates(ServerRackTreeTemplateFilter filter)
        {
            Response<ServerRackTreeTemplateDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeTemplateGetByFilterRequest(filter);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeCategoryDTO>>> SaveOrUpdateServerRackTreeCategories(List<ServerRackTreeCategoryDTO> categories)
        {
            // The same save request serves both new and existing categories, and the host's reply
            // is returned as the new list.
            Response<ServerRackTreeCategoryDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeCategorySaveMultipleRequest(categories);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeManufacturerDTO>>> SaveOrUpdateServerRackTreeManufacturer(List<ServerRackTreeManufacturerDTO> manufacturer)
        {
            Response<ServerRackTreeManufacturerDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeManufacturerSaveMultipleRequest(manufacturer);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackTreeTemplateDTO>>> SaveOrUpdateServerRackTreeTemplates(List<ServerRackTreeTemplateDTO> templates)
        {
            Response<ServerRackTreeTemplateDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeTemplateSaveMultipleRequest(templates);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result> DeleteServerRackTreeCategoriesByFilter(ServerRackTreeCategoryFilter filter)
        {
            // Unlike the id-based deletes, this removes whatever the host matches with the filter,
            // so the filter alone sets how much is deleted.
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeCategoryDeleteByFilterRequest(filter)).ToResult();
        }

        public async Task<Result> DeleteServerRackTreeManufacturerByFilter(ServerRackTreeManufacturerFilter filter)
        {
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeManufacturerDeleteByFilterRequest(filter)).ToResult();
        }

        public async Task<Result> DeleteServerRackTreeTemplatesByFilter(ServerRackTreeTemplateFilter filter)
        {
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackTreeTemplateDeleteByFilterRequest(filter)).ToResult();
        }

        public async Task<Result<List<ServerRackDeviceImageDTO>>> SaveOrUpdateServerRackDeviceImages(List<ServerRackDeviceImageDTO> images)
        {
            Response<ServerRackDeviceImageDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackDeviceImageSaveMultipleRequest(images);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result<List<ServerRackDeviceImageDTO>>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter)
        {
            Response<ServerRackDeviceImageDTO> result = await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackDeviceImageGetByFilterRequest(filter);

            return result.ToResult().Map(responseResult => responseResult.ToList());
        }

        public async Task<Result> DeleteServerRackDeviceImages(List<int> i3Ds)
        {
            // As with the other id-based deletes, duplicate or unknown ids reach the host
            // unfiltered.
            return (await DocuBoardEnvironment.Communicator.ProtocolClient.ServerRackDeviceImageDeleteMultipleRequest(i3Ds)).ToResult();
        }
    }
}
