namespace Bradefen.Interfaces.Accounts {
	public interface IImprintParserDialogManager {
		int ShowMessageBox(string caption, string message, string[] buttons);
	}
}
