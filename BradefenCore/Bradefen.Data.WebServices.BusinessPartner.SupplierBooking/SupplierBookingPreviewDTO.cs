using System.Collections.Generic;

namespace Bradefen.Data.WebServices.BusinessPartner.SupplierBooking {
	public class SupplierBookingPreviewDTO : global::TaldaLia.Bradefen.WebServices.Entities.EDI.ReceiptBaseDTO {
		public int I3D { get; set; }

		public int? ReceiptOrderI3D { get; set; }

		public string Reciever { get; set; }

		public List<SupplierBookingPreviewItemDTO> Items { get; set; }
	}
}
