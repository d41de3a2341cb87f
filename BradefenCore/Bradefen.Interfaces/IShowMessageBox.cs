namespace Bradefen.Interfaces {
	public interface IShowMessageBox {
	}
}
