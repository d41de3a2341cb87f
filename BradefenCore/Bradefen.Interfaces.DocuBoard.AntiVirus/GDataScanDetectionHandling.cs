namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanDetectionHandling {
		Delete,
		ReportOnly,
		MoveToQuarantine,
		DisinfectAndCopyToQuarantine,
		DeleteFile
	}
}
