using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace Bradefen.Interfaces.ServerRack {
	public interface IServerRackService {
		Task DeleteServerRackTreeCategoriesByFilter(ServerRackTreeCategoryFilter value);

		Task DeleteServerRackTreeManufacturerByFilter(ServerRackTreeManufacturerFilter value);

		Task DeleteServerRackTreeTemplatesByFilter(ServerRackTreeTemplateFilter value);

		Task GetServerRackDeviceImages(ServerRackDeviceImageFilter value);

		Task GetServerRackItems(ServerRackItemFilter value);

		global::System.Collections.Generic.IEnumerable<Task> GetServerRackTreeCategories(ServerRackTreeCategoryFilter value);

		Task GetServerRackTreeManufacturer(ServerRackTreeManufacturerFilter value);

		Task GetServerRackTreeTemplates(ServerRackTreeTemplateFilter value);

		Task GetServerRacks(ServerRackFilter value);

		Task SaveOrUpdateServerRackTreeCategories(global::System.Collections.Generic.List<ServerRackTreeCategoryDTO> value);

		Task SaveOrUpdateServerRackTreeManufacturer(global::System.Collections.Generic.List<ServerRackTreeManufacturerDTO> value);

		Task SaveOrUpdateServerRackTreeTemplates(global::System.Collections.Generic.List<ServerRackTreeTemplateDTO> value);

		Task SaveServerRacks(global::System.Collections.Generic.List<ServerRackDTO> value);
	}
}
