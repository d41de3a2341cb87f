namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class GDataScanJobType {
		public static GDataScanJobType DirectScan { get; set; }
	}
}
