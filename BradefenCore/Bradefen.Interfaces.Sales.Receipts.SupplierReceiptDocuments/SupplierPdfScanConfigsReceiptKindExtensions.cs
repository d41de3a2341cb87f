namespace Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments {
	/// <summary>
	/// Names of the scan configs of a template; a config is found by its name, so each kind names its number and date.
	/// </summary>
	public static class SupplierPdfScanConfigsReceiptKindExtensions {
		private static string ReceiptName(SupplierPdfScanConfigsReceiptKind kind) {
			switch (kind) {
				case SupplierPdfScanConfigsReceiptKind.SupplierGoodsReceiptNote:
					return "Lieferschein";
				case SupplierPdfScanConfigsReceiptKind.SupplierOrderConfirmation:
					return "Auftragsbestätigung";
				default:
					return "Rechnung";
			}
		}

		public static string GetNumberCaption(this SupplierPdfScanConfigsReceiptKind kind) => ReceiptName(kind) + "snummer";

		public static string GetDateCaption(this SupplierPdfScanConfigsReceiptKind kind) => ReceiptName(kind) + "sdatum";

		public static string GetOrderNumberCaption(this SupplierPdfScanConfigsReceiptKind kind) => "Bestellnummer";

		public static string GetNetSumCaption(this SupplierPdfScanConfigsReceiptKind kind) => "Nettosumme";

		public static string GetGrossSumCaption(this SupplierPdfScanConfigsReceiptKind kind) => "Bruttosumme";

		public static string GetFreightCaption(this SupplierPdfScanConfigsReceiptKind kind) => "Fracht";

		public static string GetInsuranceCaption(this SupplierPdfScanConfigsReceiptKind kind) => "Versicherung";
	}
}
