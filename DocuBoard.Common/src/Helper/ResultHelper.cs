using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;

namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Builds results from web-service answers.
	/// </summary>
	public static class ResultHelper
	{
		public const string CAPTION_ERROR_MESSAGE = "The web service call failed.";

		/// <summary>
		/// The text for a web service message code (DefaultMessageCodes).
		/// </summary>
		public static string GetMessage(int messageCode)
		{
			switch (messageCode)
			{
				case DefaultMessageCodes.LoginFailed: return "Login failed.";
				case DefaultMessageCodes.HasSpecialRole: return "The user has a special role.";
				case DefaultMessageCodes.NoRmmBackupConfigured: return "No RMM backup is configured.";
				default: return $"{Result.UNKNOWN_ERROR} (code {messageCode})";
			}
		}

		public static Result Return() => Result.AsSuccess();

		public static Result<T> Return<T>(T data) => Result<T>.AsSuccess(data);

		/// <summary>
		/// The failed answer's message and code as an error result.
		/// </summary>
		public static Result ToErrorResult(this Response response) => Result.AsError(response.Message, null, response.MessageCode);

		public static Result<T> ToErrorResult<T>(this Response response) => Result<T>.AsError(response.Message, response.MessageCode);

		public static Result GetResult(ResponseError error) => Result.AsError(error.Message, null, error.Code);

		public static Result<T> GetResult<T>(ResponseError error) => Result<T>.AsError(error.Message, error.Code);
	}
}
