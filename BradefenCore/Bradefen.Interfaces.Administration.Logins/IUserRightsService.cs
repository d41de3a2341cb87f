using System.Threading.Tasks;

namespace Bradefen.Interfaces.Administration.Logins {
	public interface IUserRightsService {
		Task GetRightsFromCurrentUser();

		Task GetRightsFromCurrentUser(bool forceReload);

		void ResetCacheForGetRightsFromCurrentUser();
	}
}
