using System;
using System.Runtime.Serialization;
using Bradefen.Host.Messages;

namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Represent the result of an operation that yields data.
	/// </summary>
	/// <typeparam name="T">Type of the data.</typeparam>
	[DataContract]
	public class Result<T> : Result
	{
		/// <summary>
		/// Creates a Result.
		/// </summary>
		public Result()
		{

		}

		/// <summary>
		/// Gets the data the operation yielded.
		/// </summary>
		[DataMember]
		public T Data { get; set; }

		public T ResultValue { get => Data; set => Data = value; }

		public T Value { get => Data; set => Data = value; }

		public T ResultObj { get => Data; set => Data = value; }

		public T ResultObject { get => Data; set => Data = value; }

		// Called once the answer was checked: the data of a successful call.
		public void SetData(T data) { Data = data; IsSuccess = true; }

		public void SetValue(T data) => SetData(data);

		/// <summary>
		/// Marks this result successful and returns it.
		/// </summary>
		public new Result<T> Succeed()
		{
			IsSuccess = true;
			return this;
		}

		public Result<T> Succeed(T data)
		{
			Data = data;
			return Succeed();
		}

		public static new Result<T> Fail(string message, int? exitCode = null) => AsError(message, exitCode);

		public static new Result<T> Error(string message, int? exitCode = null) => AsError(message, exitCode);

		public static Result<T> Fail(int? exitCode, string message) => AsError(message, exitCode);

		/// <summary>
		/// The number of records the data layer reports for the data.
		/// </summary>
		public int Count { get; set; }

		public static Result<T> AsSuccess(T data, int count)
		{
			var result = AsSuccess(data);
			result.Count = count;
			return result;
		}

		public new Result<T> Error(string message) => Fail(message);

		public Result(bool success, string message = null)
		{
			IsSuccess = success;
			Message = message;
		}

		/// <summary>
		/// An error result with the message.
		/// </summary>
		public Result(string message) : this(false, message)
		{
		}

		public static Result<T> Accept(T data) => AsSuccess(data);

		public static Result<T> FromSuccess(T data) => AsSuccess(data);

		public static Result<T> CreateOkayResult(T data) => AsSuccess(data);

		public static Result<T> GetSuccessResult(T data) => AsSuccess(data);

		/// <summary>
		/// The data the function reads as a success, or the exception it throws as an error.
		/// </summary>
		public static Result<T> FromExceptionResult(Func<T> getData)
		{
			try
			{
				return AsSuccess(getData());
			}
			catch (Exception exception)
			{
				return FromException(exception);
			}
		}

		public new Result<T> Fail(string message)
		{
			base.Fail(message);
			return this;
		}

		public static Result<T> Successful(T data) => AsSuccess(data);

		public static Result<T> CreateSuccessResult(T data) => AsSuccess(data);

		public static Result<T> CreateNoResult() => AsSuccess(default(T));

		public static Result<T> CreateFailResult(Exception exception) => FromException(exception);

		public static Result<T> ConvertFailResult(Result result) => AsError(result);

		public Result<TOut> Map<TOut>(Func<T, TOut> map) =>
			IsSuccess ? Result<TOut>.AsSuccess(map(Data), Message, ExitCode) : Result<TOut>.FromResult(this);

		/// <summary>
		/// An error result with the service's error message, details (as solution) and code.
		/// </summary>
		public static Result<T> FromContentError(string message, string details, int? code) =>
			new Result<T> { IsError = true, Message = message, Solution = details, ExitCode = code };

		/// <summary>
		/// A web service answer as a result: its single item on success, its message and code on error.
		/// </summary>
		public static implicit operator Result<T>(Response<T> response) =>
			response.Success ? AsSuccess(response.Entity, response.Message) : AsError(response.Message, response.MessageCode);

		#region --- Factory Methods ---

		/// <summary>
		/// Creates a successful result with data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="message">An optional message.</param>
		/// <param name="statusCode">Status/Exit code as numeric.</param>
		public static Result<T> AsSuccess(T data, string message = null, int? statusCode = null)
		{
			return new Result<T>
			{
				IsSuccess = true,
				Data = data,
				Message = message,
				ExitCode = statusCode
			};
		}

		/// <summary>
		/// Creates a successful result with data and a warning exit code.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="message">Warning message.</param>
		/// <param name="exitCode">Exit code.</param>
		public static Result<T> AsWarning(T data, string message = null, int? exitCode = null)
		{
			return new Result<T>
			{
				IsSuccess = true,
				Data = data,
				Message = message,
				ExitCode = exitCode
			};
		}

		/// <summary>
		/// Creates an error result.
		/// </summary>
		/// <param name="message">Error message text.</param>
		/// <param name="exitCode">Exit code.</param>
		public static Result<T> AsError(string message, int? exitCode = null)
		{
			return new Result<T>
			{
				IsError = true,
				Message = message,
				ExitCode = exitCode
			};
		}

		/// <summary>
		/// Creates an error result that carries data (for example the item the error belongs to).
		/// </summary>
		/// <param name="message">Error message text.</param>
		/// <param name="data">The data.</param>
		public static Result<T> AsError(string message, T data)
		{
			return new Result<T>
			{
				IsError = true,
				Message = message,
				Data = data
			};
		}

		/// <summary>
		/// Creates an error result from the error of another result, keeping its message, solution,
		/// exit code and exception.
		/// </summary>
		/// <param name="result">The failed result.</param>
		public static Result<T> AsError(Result result)
		{
			return new Result<T>
			{
				IsError = true,
				Message = result.Message,
				Solution = result.Solution,
				ExitCode = result.ExitCode,
				Exception = result.Exception
			};
		}

		/// <summary>
		/// Creates an error result from an exception.
		/// </summary>
		/// <param name="exception">An exception to create the result from.</param>
		/// <param name="message">An optional message.</param>
		/// <param name="exitCode">Exit code.</param>
		public static new Result<T> FromException(Exception exception, string message = null, int? exitCode = null)
		{
			if (exception == null)
			{
				return null;
			}

			return new Result<T>
			{
				IsError = true,
				Message = message ?? exception.Message,
				Exception = exception,
				ExitCode = exitCode
			};
		}

		/// <summary>
		/// Creates a successful result without data and with a warning message.
		/// </summary>
		/// <param name="message">Warning message.</param>
		public static new Result<T> AsWarning(string message)
		{
			return new Result<T>
			{
				IsSuccess = true,
				Message = message
			};
		}

		/// <summary>
		/// Creates a result of this data type with the state, message, solution, exit code and
		/// exception of another result.
		/// </summary>
		/// <param name="result">The result to take over.</param>
		public static Result<T> FromResult(Result result)
		{
			return new Result<T>
			{
				IsSuccess = result.IsSuccess,
				Message = result.Message,
				Solution = result.Solution,
				ExitCode = result.ExitCode,
				Exception = result.Exception
			};
		}

		/// <summary>
		/// A value stands for a successful result with that value as data.
		/// </summary>
		public static implicit operator Result<T>(T data)
		{
			return AsSuccess(data);
		}

		/// <summary>
		/// A failure returned where a Result&lt;T&gt; is expected.
		/// </summary>
		public static implicit operator Result<T>(ResultFailure failure)
		{
			return new Result<T> { IsError = true, Message = failure.Message, Exception = failure.Exception, ExitCode = failure.ExitCode };
		}
		/// <summary>
		/// No answer came at all: an error with the given text, kept apart from FromException.
		/// </summary>
		public static Result<T> FromNull(string message) => new Result<T> { IsError = true, Message = message };

		/// <summary>
		/// An error result from a failed call's fault message.
		/// </summary>
		public static Result<T> FromException(string message) => AsError(message);

		/// <summary>
		/// A successful result with the first item of an answer's data set.
		/// </summary>
		public static Result<T> FromDataset(System.Collections.Generic.IEnumerable<T> data) => AsSuccess(data == null ? default(T) : System.Linq.Enumerable.FirstOrDefault(data));
		#endregion

		/// <summary>
		/// A result with the web service answer's state and message (and its code on error); the caller sets the data.
		/// </summary>
		public Result(Response response) : this(response.Success, response.Message)
		{
			ExitCode = response.Success ? (int?)null : response.MessageCode;
		}

		/// <summary>
		/// An error result for an item that exists already, with the AlreadyExists status as exit code.
		/// </summary>
		public static Result<T> AlreadyExist(string message) => AsError(message, (int)StatusCode.AlreadyExists);
	}
}
