/*
 * Plain data holder pairing an attachment name and a supplier booking I3D with the kind of
 * document-to-booking assignment.
 */
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
	public class DocumentToBookingAssignmentViewModel
	{
		public DocumentToBookingAssignmentKind DocumentToBookingAssignmentKind { get; set; }

		public string AttachmentName { get; set; }

		public int SupplierBookingI3D { get; set; }
	}

}
