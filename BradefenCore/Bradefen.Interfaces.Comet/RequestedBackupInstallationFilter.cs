namespace Bradefen.Interfaces.Comet {
	public class RequestedBackupInstallationFilter {
	}
}
