using System.Threading.Tasks;

namespace Bradefen.Interfaces.Administration.Connections {
	public interface IServerRackService {
		Task DeleteServerRacks(object value);
	}
}
