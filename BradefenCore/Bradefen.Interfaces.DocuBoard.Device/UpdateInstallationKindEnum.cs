namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum UpdateInstallationKindEnum {
		TimedInstallation = 1,
		Timed = TimedInstallation
	}
}
