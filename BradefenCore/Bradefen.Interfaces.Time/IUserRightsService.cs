namespace Bradefen.Interfaces.Time {
	public interface IUserRightsService {
		object GetRights();
	}
}
