namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanPriority {
		Lowest,
		High,
		Background,
		HighShortDuration,
		Medium,
		LowLongDuration
	}
}
