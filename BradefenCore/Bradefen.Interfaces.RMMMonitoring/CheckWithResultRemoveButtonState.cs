namespace Bradefen.Interfaces.RMMMonitoring {
	public enum CheckWithResultRemoveButtonState {
		DontShow,
		ShowBlackListWinServices,
		ShowRemoveWinServices
	}
}
