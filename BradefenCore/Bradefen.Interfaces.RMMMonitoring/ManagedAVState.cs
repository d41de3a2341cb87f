namespace Bradefen.Interfaces.RMMMonitoring {
	public enum ManagedAVState {
		NoAv,
		GData,
		GDataDisabled,
		Bitdefender
	}
}
