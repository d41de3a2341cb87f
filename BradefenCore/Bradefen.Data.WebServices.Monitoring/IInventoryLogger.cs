namespace Bradefen.Data.WebServices.Monitoring {
	public interface IInventoryLogger {
		void Debug(string value);

		void Error(string value, global::System.Exception ex);

		void Fatal(string value, global::System.Exception ex);

		void Info(string value);
	}
}
