/*
 * Adds a typed Data payload to Result. Outside subclasses, instances come only from the static
 * factories, because the constructor is protected. Success, warning and error factories each set
 * Status and the matching fields. FromResult copies Message and Status from a non-generic Result
 * so its type can change. Setters are protected, so a built result cannot be changed from outside.
 */
using System;
namespace GarteRex.Interfaces.Results {
	public class Result<T> : Result {
		public T Data { get; protected set; }

		protected Result() {
		}

		public static Result<T> AsSuccess(T data) {
			return new Result<T> {
				Data = data,
				Status = ResultStatus.Success
			};
		}

		public static Result<T> AsError(string message) {
			return new Result<T> {
				Status = Results.ResultStatus.Error,
				Message = message
			};
		}

		public static Result<T> AsError(T data, string message) {
			return new Result<T> {
				Status = Results.ResultStatus.Error,
				Data = data,
				Message = message
			};
		}

		public static Result<T> FromException(Exception exception) {
			if (exception == null) {
				throw new ArgumentNullException("exception");
			}
			return new Result<T> {
				Status = ResultStatus.Error,
				Message = exception.Message,
				Error = exception
			};
		}

		public static Result<T> FromResult(Result result) {
			if (result == null) {
				throw new ArgumentNullException("result");
			}
			// Error is not copied, so an exception held by the source is absent from the new
			// result.
			return new Result<T> {
				Message = result.Message,
				Status = result.Status
			};
		}

		public static Result<T> FromResult(Result result, T data) {
			if (result == null) {
				throw new ArgumentNullException("result");
			}
			return new Result<T> {
				Message = result.Message,
				Status = result.Status,
				Data = data
			};
		}

		public static Result<T> AsWarning(T data, string message) {
			return new Result<T> {
				Message = message,
				Data = data,
				Status = ResultStatus.Warning
			};
		}
	}
}
