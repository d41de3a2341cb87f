namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum WindowsUpdatesActionKindEnum {
		Allow,
		Ignore,
		Manual,
		ApproveInstallNonInteractive,
		ApproveDetect,
		Decline
	}
}
