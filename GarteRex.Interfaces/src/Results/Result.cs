/*
 * Base outcome holding a status, a message and an optional exception, created through static
 * factories because the constructor is protected.
 */
using System;
namespace GarteRex.Interfaces.Results {
	public class Result {
		public string Message { get; protected set; }

		public Exception Error { get; protected set; }

		public ResultStatus Status { get; protected set; }

		protected Result() {
		}

		public static Result AsSuccess() {
			// Only Status is set, so Message and Error stay null on success.
			return new Result {
				Status = ResultStatus.Success
			};
		}

		public static Result AsError(String message) {
			return new Result {
				Status = ResultStatus.Error,
				Message = message
			};
		}

		public static Result AsWarning(string message) {
			return new Result {
				Status = ResultStatus.Warning,
				Message = message
			};
		}

		public static Result FromException(Exception exception) {
			// Refusing null up front avoids a NullReferenceException on exception.Message below.
			if (exception == null) {
				throw new ArgumentNullException("exception");
			}
			return new Result {
				Status = ResultStatus.Error,
				Error = exception,
				Message = exception.Message
			};
		}
	}
}
