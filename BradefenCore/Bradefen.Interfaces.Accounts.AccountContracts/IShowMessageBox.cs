namespace Bradefen.Interfaces.Accounts.AccountContracts {
	public interface IShowMessageBox {
	}
}
