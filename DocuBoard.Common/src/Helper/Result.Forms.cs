using System;
using System.Collections.Generic;
using Bradefen.Host.Messages;

namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// The older names of the result forms that callers still use.
	/// </summary>
	public partial class Result
	{
		public const string UNKNOWN_ERROR = "An unknown error occurred.";

		public Result(bool success)
		{
			IsSuccess = success;
		}

		public Result(ResultType type)
		{
			IsSuccess = type == ResultType.SUCCESSFUL;
		}

		/// <summary>
		/// The web service status: OK for a successful result, Error otherwise.
		/// </summary>
		public StatusCode Status
		{
			get { return IsSuccess ? StatusCode.OK : StatusCode.Error; }
			set { IsSuccess = value == StatusCode.OK; }
		}

		public string StatusMessage
		{
			get { return Message; }
			set { Message = value; }
		}

		/// <summary>
		/// The id that matches the result to the remote call it came from.
		/// </summary>
		public string CorrelationId { get; set; }

		public List<string> Messages { get; set; } = new List<string>();

		public bool IsSuccessfull
		{
			get { return IsSuccess; }
			set { IsSuccess = value; }
		}

		public string ErrorMessage
		{
			get { return Message; }
			set { Message = value; }
		}

		public int? ErrorCode
		{
			get { return ExitCode; }
			set { ExitCode = value; }
		}

		public string ExceptionInfoResponse { get; set; }

		public object ErrorObject { get; set; }

		public bool Success
		{
			get { return IsSuccess; }
			set { IsSuccess = value; }
		}

		public static Result Ok() => AsSuccess();

		public static Result GetSuccessResultWithInfoMessage(string message) => AsSuccess(message);

		public static Result<T> Ok<T>(T data) => Result<T>.AsSuccess(data);

		public static Result<T> Pass<T>(T data) => Result<T>.AsSuccess(data);

		public static Result FromError(string message) => AsError(message);

		public static Result<T> Succeed<T>(T data) => Result<T>.AsSuccess(data);

		public static Result Successful() => AsSuccess();

		public static Result Create() => AsSuccess();

		public static Result FromSuccess() => AsSuccess();

		public static Result CreateOkayResult() => AsSuccess();

		public static Result GetSuccessResult() => AsSuccess();

		public static ResultFailure CreateNotOkayResult(Exception exception) => Fail(exception);

		public static ResultFailure GetErrorResult(string message) => Fail(message);

		public static ResultFailure GetExceptionResult(Exception exception, string caption) =>
			new ResultFailure(caption + Environment.NewLine + exception.Message, exception, null);

		public static ResultFailure Error(string message, int? exitCode = null) => Fail(message, exitCode);

		public static Result<T> Error<T>(Exception exception) => Result<T>.FromException(exception);

		/// <summary>
		/// Marks this result failed with the message and returns it.
		/// </summary>
		public Result Error(string message) => Fail(message);

		public static Result<T> Create<T>(T data = default(T)) => Result<T>.AsSuccess(data);

		/// <summary>
		/// Marks this result successful and returns it.
		/// </summary>
		public Result Succeed()
		{
			IsSuccess = true;
			return this;
		}

		/// <summary>
		/// Marks this result failed with the message and returns it.
		/// </summary>
		public Result Fail(string message)
		{
			IsError = true;
			Message = message;
			return this;
		}

		/// <summary>
		/// An error that becomes a Result or Result&lt;T&gt; where it is returned.
		/// </summary>
		public static ResultFailure Fail(string message, int? exitCode = null) => new ResultFailure(message, null, exitCode);

		public static ResultFailure Fail(Exception exception) => new ResultFailure(exception?.Message, exception, null);

		public static Result<T> Fail<T>(string message, int? exitCode = null) => Result<T>.AsError(message, exitCode);

		public static ResultFailure Failure(string message) => Fail(message);

		public static ResultFailure Failure(Exception exception) => Fail(exception);

		/// <summary>
		/// A web service answer as a result: its message on success, its message and code on error.
		/// </summary>
		public static implicit operator Result(Response response) =>
			response.Success ? AsSuccess(response.Message) : AsError(response.Message, null, response.MessageCode);

		public static implicit operator Result(ResultFailure failure) =>
			new Result { IsError = true, Message = failure.Message, Exception = failure.Exception, ExitCode = failure.ExitCode };
	}

	/// <summary>
	/// A failed result not yet bound to a data type (see <see cref="Result.Fail(string, int?)"/>).
	/// </summary>
	public sealed class ResultFailure
	{
		internal ResultFailure(string message, Exception exception, int? exitCode)
		{
			Message = message;
			Exception = exception;
			ExitCode = exitCode;
		}

		public string Message { get; }

		public Exception Exception { get; }

		public int? ExitCode { get; }
	}
}
