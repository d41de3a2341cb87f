namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanPriority {
		Lowest,
		High,
		HighShortDuration,
		Medium,
		LowLongDuration,
		Background
	}
}
