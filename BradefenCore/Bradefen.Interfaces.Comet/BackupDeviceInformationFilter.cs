namespace Bradefen.Interfaces.Comet {
	public class BackupDeviceInformationFilter {
	}
}
