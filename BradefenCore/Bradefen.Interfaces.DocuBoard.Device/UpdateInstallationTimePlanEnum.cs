namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum UpdateInstallationTimePlanEnum {
		Weekly,
		Monthly
	}
}
