namespace Bradefen.Interfaces.Accounts {
	public class GetAccountAddressesFilter {
	}
}
