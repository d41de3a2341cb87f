namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanJobType {
		DirectScan
	}
}
