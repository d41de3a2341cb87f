namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	/// <summary>
	/// Web-service object for a stored remote connection of a customer.
	/// </summary>
	public class RemoteConnectionDTO {
	}
}
