namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanAnalysisScope {
		ExternalDrives,
		AllDrives,
		MemoryAndAutostart
	}
}
