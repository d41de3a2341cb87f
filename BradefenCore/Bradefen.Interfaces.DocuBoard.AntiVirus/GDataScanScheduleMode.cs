namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanScheduleMode {
		FixedWeekdays
	}
}
