using System.Threading.Tasks;

namespace Bradefen.Interfaces {
	public interface IUserRightsService {
		Task GetRightsFromCurrentUser();

		Task GetRightsFromCurrentUser(bool forceReload);
	}
}
