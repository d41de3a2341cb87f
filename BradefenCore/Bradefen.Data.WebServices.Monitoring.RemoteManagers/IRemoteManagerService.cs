namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	public class IRemoteManagerService {
	}
}
