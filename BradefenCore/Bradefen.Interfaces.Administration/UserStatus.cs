namespace Bradefen.Interfaces.Administration {
	/// <summary>
	/// Whether an account (customer, user) is in use.
	/// </summary>
	public enum UserStatus {
		Inactive,
		Active
	}
}
