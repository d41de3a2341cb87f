namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum GDataScanDetectionHandling {
		DeleteFile,
		Delete,
		ReportOnly,
		MoveToQuarantine,
		DisinfectAndCopyToQuarantine
	}
}
