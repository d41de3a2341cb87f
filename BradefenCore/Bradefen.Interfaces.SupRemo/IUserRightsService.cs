namespace Bradefen.Interfaces.SupRemo {
	public interface IUserRightsService {
	}
}
