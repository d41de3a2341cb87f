namespace Bradefen.Interfaces.Administration.User {
	public class IUserRightsService {
	}
}
