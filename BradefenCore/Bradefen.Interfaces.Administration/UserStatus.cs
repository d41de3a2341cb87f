namespace Bradefen.Interfaces.Administration {
	/// <summary>
	/// Whether an account (customer, user) is in use: the Status values its DTOs carry.
	/// </summary>
	public static class UserStatus {
		public const int Active = 1;
	}
}
