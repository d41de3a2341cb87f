using System;

namespace Bradefen.Data.WebServices.Warehousing {
	public class ValueAddedTaxDTO {
		public DateTime? ExpirationDate { get; set; }

		public int I3D { get; set; }

		public decimal TaxRate { get; set; }

		public string Text { get; set; }
	}
}
