namespace Bradefen.Interfaces.RMMMonitoring {
	public enum MonCheckResult {
		Fail,
		Warning,
		Success,
		Error,
		Ok,
		Critical,
		DetectedProblem,
		CheckOk,
		CheckError,
		CheckWarning
	}
}
