namespace Bradefen.Interfaces.RMMMonitoring {
	public enum MonCheckResult {
		Success = 0,
		Error = 1,
		Warning = 2,
		Fail,
		Ok,
		Critical,
		DetectedProblem,
		CheckOk,
		CheckError,
		CheckWarning
	}
}
