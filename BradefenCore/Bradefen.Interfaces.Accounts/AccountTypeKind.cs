namespace Bradefen.Interfaces.Accounts {
	public enum AccountTypeKind {
		Customer,
		Password
	}
}
