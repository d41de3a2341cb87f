namespace Bradefen.Interfaces.Administration.Logins {
	public class ILocalInformation {
	}
}
