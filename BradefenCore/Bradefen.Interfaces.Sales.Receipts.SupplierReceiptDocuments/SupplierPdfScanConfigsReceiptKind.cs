namespace Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments {
	/// <summary>
	/// Receipt kind a supplier's PDF scan template reads; values follow ReceiptDocumentsConnectorMode. The client
	/// names the kinds in three spellings (template, filter, server constant); each spelling of a kind has its value.
	/// </summary>
	public enum SupplierPdfScanConfigsReceiptKind {
		SupplierGoodsReceiptNote = 0,
		SupplierOutgoingInvoice = 1,
		SupplierOrderConfirmation = 2,
		RECEIPT_SUMMARY_ACCOUNT = 3,
		Delivery = SupplierGoodsReceiptNote,
		Invoice = SupplierOutgoingInvoice,
		RECEIPT = SupplierOutgoingInvoice,
		OrderConfirmation = SupplierOrderConfirmation,
		ORDER_CONFIRMATION = SupplierOrderConfirmation
	}
}
