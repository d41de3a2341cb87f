using System;

namespace Bradefen.Interfaces.Dalrotia {
	public interface IInventoryLogger {
		void Error(string value);

		void Error(string message, Exception exception);
	}
}
