namespace Bradefen.Interfaces.Monitoring.PermanentToken {
	public enum TokenApplicationType {
		Agent,
		RmmAgent
	}
}
