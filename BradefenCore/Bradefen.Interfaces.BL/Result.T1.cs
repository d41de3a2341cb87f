using System;

namespace Bradefen.Interfaces.BL {
	public class Result<T> {
		public static Result<T> AsError(string value) {
			throw new NotImplementedException();
		}

		public static Result<T> AsSuccess(T result) {
			throw new NotImplementedException();
		}

		public static Result<T> AsWarning(T result, string message, int? value2) {
			throw new NotImplementedException();
		}
	}
}
