namespace Bradefen.Data.WebServices.Sales.Customers {
	public class AddressDTO {
		public string Street { get; set; }

		public string Zip { get; set; }

		public string City { get; set; }

		public global::Bradefen.Data.WebServices.Administration.MasterData.CountryDTO Country { get; set; }

		public string Comment { get; set; }

		public string ZipAndCity() => (Zip + " " + City).Trim();
	}
}
