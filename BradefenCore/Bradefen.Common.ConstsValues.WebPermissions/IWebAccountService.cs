namespace Bradefen.Common.ConstsValues.WebPermissions {
	public interface IWebAccountService {
	}
}
