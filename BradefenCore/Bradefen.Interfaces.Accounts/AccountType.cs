namespace Bradefen.Interfaces.Accounts {
	public enum AccountType {
		Customer,
		SUPPLIER,
		Contact,
		Supplier
	}
}
