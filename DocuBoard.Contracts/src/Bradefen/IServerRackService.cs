using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ServerRack;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Server racks, their items, the rack tree (categories, manufacturers, templates) and device images.
    /// </summary>
    public interface IServerRackService
    {
        Task<Result<List<ServerRackDTO>>> GetServerRacks(ServerRackFilter filter);

        Task<Result<List<ServerRackDTO>>> SaveServerRacks(List<ServerRackDTO> racks);

        Task<Result> DeleteServerRacks(List<int> i3Ds);

        Task<Result<List<ServerRackItemDTO>>> GetServerRackItems(ServerRackItemFilter filter);

        Task<Result<List<ServerRackItemDTO>>> SaveServerRackItems(List<ServerRackItemDTO> racks);

        Task<Result> DeleteServerRackItems(List<int> i3Ds);

        Task<Result<List<ServerRackTreeCategoryDTO>>> GetServerRackTreeCategories(ServerRackTreeCategoryFilter filter);

        Task<Result<List<ServerRackTreeManufacturerDTO>>> GetServerRackTreeManufacturer(ServerRackTreeManufacturerFilter filter);

        Task<Result<List<ServerRackTreeTemplateDTO>>> GetServerRackTreeTemplates(ServerRackTreeTemplateFilter filter);

        Task<Result<List<ServerRackTreeCategoryDTO>>> SaveOrUpdateServerRackTreeCategories(List<ServerRackTreeCategoryDTO> categories);

        Task<Result<List<ServerRackTreeManufacturerDTO>>> SaveOrUpdateServerRackTreeManufacturer(List<ServerRackTreeManufacturerDTO> manufacturer);

        Task<Result<List<ServerRackTreeTemplateDTO>>> SaveOrUpdateServerRackTreeTemplates(List<ServerRackTreeTemplateDTO> templates);

        Task<Result> DeleteServerRackTreeCategoriesByFilter(ServerRackTreeCategoryFilter filter);

        Task<Result> DeleteServerRackTreeManufacturerByFilter(ServerRackTreeManufacturerFilter filter);

        Task<Result> DeleteServerRackTreeTemplatesByFilter(ServerRackTreeTemplateFilter filter);

        Task<Result<List<ServerRackDeviceImageDTO>>> SaveOrUpdateServerRackDeviceImages(List<ServerRackDeviceImageDTO> images);

        Task<Result<List<ServerRackDeviceImageDTO>>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter);

        Task<Result> DeleteServerRackDeviceImages(List<int> i3Ds);
    }
}
