namespace Bradefen.Interfaces.Administration.Logins {
	public interface ILocalInformation {
	}
}
