namespace Bradefen.Data.WebServices.BusinessPartner.SupplierBooking {
	public class SupplierBookingPreviewItemDTO {
		public string Text { get; set; }

		public decimal Price { get; set; }

		public int? ReceiptOrderI3D { get; set; }
	}
}
