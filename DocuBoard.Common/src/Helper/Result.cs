using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Represent the result of an operation.
	/// </summary>
	[DataContract]
	public partial class Result
	{
		/// <summary>
		/// Creates a Result.
		/// </summary>
		public Result()
		{

		}

		/// <summary>
		/// Gets a value indicating whether if the result is successful or not.
		/// </summary>
		[DataMember]
		public bool IsSuccess { get; protected set; }

		/// <summary>
		/// Gets the exit code that was used to control
		/// operations against the command line interface.
		/// </summary>
		[DataMember]
		public int? ExitCode { get; protected set; }

		/// <summary>
		/// Gets the message of this result from the operation.
		/// </summary>
		[DataMember]
		public string Message { get; set; }

		/// <summary>
		/// Gets a value indicating whether if the result is exception or not.
		/// </summary>
		[DataMember]
		public bool IsError
		{
			get { return !IsSuccess; }
			protected set { IsSuccess = !value; }
		}

		/// <summary>
		/// Gets or sets the solution for the error.
		/// </summary>
		public string Solution { get; set; }

		/// <summary>
		/// Gets the exception that occured during operation execution process.
		/// </summary>
		public Exception Exception { get; set; }

		#region --- Factory Methods ---

		/// <summary>
		/// Creates a successful result.
		/// </summary>
		/// <param name="message">An optional message.</param>
		/// <param name="statusCode">Status/Exit code as numeric.</param>
		public static Result AsSuccess(string message = null, int? statusCode = null)
		{
			return new Result
			{
				IsSuccess = true,
				Message = message,
				ExitCode = statusCode
			};
		}

		/// <summary>
		/// Creates a successful result with a warning exit code.
		/// </summary>
		/// <param name="message">Warning message.</param>
		/// <param name="exitCode">Exit code.</param>
		public static Result AsWarning(string message = null, int? exitCode = null)
		{
			return new Result
			{
				ExitCode = exitCode,
				IsSuccess = true,
				Message = message,
			};
		}

		/// <summary>
		/// Creates an error result.
		/// </summary>
		/// <param name="message">Error message text.</param>
		/// <param name="solution">Error solution.</param>
		public static Result AsError(string message, string solution = null, int? exitCode = null)
		{
			return new Result
			{
				ExitCode = exitCode,
				IsError = true,
				Solution = solution,
				Message = message,
			};
		}

		/// <summary>
		/// Creates an error result from an exception.
		/// </summary>
		/// <param name="exception">An exception to create the result from.</param>
		/// <param name="message">An optional message.</param>
		/// <param name="exitCode">Exit code.</param>
		public static Result FromException(Exception exception, string message = null, int? exitCode = null)
		{
			if (exception == null)
			{
				return null;
			}

			var result = new Result
			{
				IsError = true,
				Message = message ?? exception.Message,
				Exception = exception,
				ExitCode = exitCode
			};

			return result;
		}
		#endregion

		/// <summary>
		/// Returns result as string.
		/// </summary>
		/// <returns>Result as string.</returns>
		public override string ToString()
		{
			string result = Message;

			if (!string.IsNullOrWhiteSpace(Solution))
			{
				result += Environment.NewLine + Solution;
			}

			return result;
		}

		/// <summary>
		/// Merge list of results.
		/// </summary>
		/// <param name="results">List of results.</param>
		/// <returns>Result.</returns>
		public static Result MergeResults(List<Result> results)
		{
			List<string> exceptionMessages = new List<string>();

			foreach (var result in results)
			{
				if (!result.IsSuccess)
				{
					exceptionMessages.Add(result.Message);
				}
			}

			if (exceptionMessages.Count == 0)
			{
				return AsSuccess();
			}

			if (exceptionMessages.Count == 1)
			{
				return AsError(exceptionMessages.FirstOrDefault());
			}

			string exceptionMessage = "Multiple errors encountered. Found " + exceptionMessages.Count.ToString() + " errors." + Environment.NewLine;

			for (int i = 0; i < exceptionMessages.Count; i++)
			{
				exceptionMessage += Environment.NewLine + "#" + (i + 1).ToString() + " Error: " + exceptionMessages[i];
			}

			return AsError(exceptionMessage);
		}
	}
}
