using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace Bradefen.Data.WebServices.Monitoring {
	public interface IServerRackService {
		Task DeleteServerRackDeviceImages(object value);

		Task SaveOrUpdateServerRackDeviceImages(global::System.Collections.Generic.List<ServerRackDeviceImageDTO> value);
	}
}
