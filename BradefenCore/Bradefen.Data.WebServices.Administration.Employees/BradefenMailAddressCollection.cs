namespace Bradefen.Data.WebServices.Administration.Employees {
	public class BradefenMailAddressCollection {
		public BradefenMailAddressCollection(object email) {
		}
	}
}
