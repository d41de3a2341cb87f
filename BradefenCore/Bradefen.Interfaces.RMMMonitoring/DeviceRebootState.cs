namespace Bradefen.Interfaces.RMMMonitoring {
	public enum DeviceRebootState {
		None,
		Planned,
		Requested,
		Scheduled
	}
}
