namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public interface IUserRightsService {
		object GetRights();
	}
}
