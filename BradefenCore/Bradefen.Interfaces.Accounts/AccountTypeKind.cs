namespace Bradefen.Interfaces.Accounts {
	public enum AccountTypeKind {
		Password,
		Customer
	}
}
