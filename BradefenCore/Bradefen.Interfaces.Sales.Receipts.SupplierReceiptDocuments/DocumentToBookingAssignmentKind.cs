namespace Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments {
	public class DocumentToBookingAssignmentKind {
	}
}
