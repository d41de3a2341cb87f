namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanFileTypeSet {
		ScanAllFileTypes,
		All,
		ExecutablesandDocuments
	}
}
