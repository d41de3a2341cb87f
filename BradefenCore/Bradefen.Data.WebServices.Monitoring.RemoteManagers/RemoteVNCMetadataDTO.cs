namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	/// <summary>
	/// Web-service object for the VNC settings of a remote connection.
	/// </summary>
	public class RemoteVNCMetadataDTO {
	}
}
