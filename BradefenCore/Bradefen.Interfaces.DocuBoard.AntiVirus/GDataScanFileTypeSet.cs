namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanFileTypeSet {
		All,
		ExecutablesandDocuments,
		ScanAllFileTypes
	}
}
