namespace Bradefen.Data.WebServices.CustomerPortal.Request {
	public interface IStartup {
	}
}
