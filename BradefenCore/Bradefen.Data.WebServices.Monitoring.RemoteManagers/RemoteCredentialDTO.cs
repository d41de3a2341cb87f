namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	/// <summary>
	/// Web-service object for a credential stored for a remote connection.
	/// </summary>
	public class RemoteCredentialDTO {
	}
}
