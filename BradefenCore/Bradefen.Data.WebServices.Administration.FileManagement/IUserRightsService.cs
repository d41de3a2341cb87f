using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public interface IUserRightsService {
		Task GetRightsFromCurrentUser();
	}
}
