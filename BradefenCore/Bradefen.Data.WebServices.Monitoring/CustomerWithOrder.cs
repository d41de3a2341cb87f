namespace Bradefen.Data.WebServices.Monitoring {
	public enum CustomerWithOrder {
		Customer
	}
}
