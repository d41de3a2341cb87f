namespace Bradefen.Interfaces.Accounts {
	public class AccountFilter {
	}
}
