namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	/// <summary>
	/// Web-service object for the RDP settings of a remote connection.
	/// </summary>
	public class RemoteRDPMetadataDTO {
	}
}
