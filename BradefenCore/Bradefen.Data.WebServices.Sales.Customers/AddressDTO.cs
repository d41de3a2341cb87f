namespace Bradefen.Data.WebServices.Sales.Customers {
	public class AddressDTO {
		public object Street { get; set; }
	}
}
