namespace Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments {
	public class SupplierPdfScanConfigsFilter {
		public global::System.Collections.Generic.List<SupplierPdfScanConfigsReceiptKind> Kinds { get; set; }

		public global::System.Collections.Generic.List<int> SupplierI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> SupplierPdfScanConfigsI3Ds { get; set; }

		public bool WithoutExamplePdfs { get; set; }
	}
}
