namespace Bradefen.Interfaces.Accounts {
	public interface IImprintParserDialogManager {
		int ShowMessageBox(string value, string value1, string[] value2);
	}
}
