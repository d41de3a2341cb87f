namespace Bradefen.Data.WebServices.BusinessPartner.SupplierBooking {
	public class CustomerAssetFilter {
		public object CustomerI3D { get; set; }

		public int Number { get; set; }

		public bool OnlyActive { get; set; }

		public bool OnlyOrdersWithoutCalculatedWE { get; set; }
	}
}
