namespace Bradefen.Interfaces.Events {
	public enum AssetManagementEventSeverityType {
		Critical,
		Error,
		Warning,
		Notice,
		Informational,
		Hazard,
		Info,
		FailureAudit,
		Unknown
	}
}
