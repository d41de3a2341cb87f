namespace Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments {
	public class ArticleSettings {
		public bool ReceiptConnectorAutoMarkCalcDocumentsToPrint { get; set; }

		public bool ReceiptConnectorAutoStepToEndOfDocument { get; set; }
	}
}
