namespace Bradefen.Interfaces {
	public interface IShowMessageBox {
		int ShowMessageBox(string value, string value1, object oK);
	}
}
