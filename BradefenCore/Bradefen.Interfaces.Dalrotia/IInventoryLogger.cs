namespace Bradefen.Interfaces.Dalrotia {
	public interface IInventoryLogger {
		void Error(object value);

		void Error(string message, global::System.Exception exception);
	}
}
