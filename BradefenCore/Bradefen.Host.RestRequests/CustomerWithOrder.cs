namespace Bradefen.Host.RestRequests {
	public enum CustomerWithOrder {
		Customer
	}
}
