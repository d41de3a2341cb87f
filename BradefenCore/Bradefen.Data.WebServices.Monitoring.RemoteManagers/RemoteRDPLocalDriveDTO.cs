namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	/// <summary>
	/// Web-service object for a local drive handed into an RDP session.
	/// </summary>
	public class RemoteRDPLocalDriveDTO {
	}
}
