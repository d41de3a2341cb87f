namespace Bradefen.Data.WebServices.Monitoring.RemoteManagers {
	public interface IRemoteManagerService {
	}
}
