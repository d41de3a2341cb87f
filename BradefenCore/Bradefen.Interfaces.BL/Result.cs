using System;

namespace Bradefen.Interfaces.BL {
	public class Result {
		public static Result AsError(string value) {
			throw new NotImplementedException();
		}

		public static Result AsSuccess() {
			throw new NotImplementedException();
		}

		public static Result AsWarning(string message, int? value1) {
			throw new NotImplementedException();
		}
	}
}
