namespace Bradefen.BusinessLogic.Sales.CustomerAssets {
	public class PdfScannerResult {
		public string FoundText { get; set; }

		public string ParsedText { get; set; }
	}
}
