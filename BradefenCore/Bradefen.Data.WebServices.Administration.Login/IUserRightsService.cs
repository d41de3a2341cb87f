using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.Administration.Login {
	public interface IUserRightsService {
		Task GetRightsFromCurrentUser(bool value);

		void ResetCacheForGetRightsFromCurrentUser();
	}
}
