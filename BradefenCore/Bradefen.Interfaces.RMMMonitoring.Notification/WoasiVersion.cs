namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public enum WoasiVersion {
		V1
	}
}
