namespace Bradefen.Data.WebServices.Accounts {
	public class AccountSearchItemDTO {
		public string AccountName { get; set; }

		public int? AccountNumber { get; set; }

		public int? AddressContactOldReferenceI3D { get; set; }

		public int? CustomerNumber { get; set; }

		public int I3D { get; set; }

		public int? SupplierNumber { get; set; }
	}
}
