using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public interface IInventoryLogger {
		void Debug(string value);

		void Error(string value, Exception ex);

		void Fatal(string value, Exception ex);

		void Info(string value);
	}
}
