namespace Bradefen.Data.WebServices.Sales.Customers {
	public class AddressContactDTO {
	}
}
