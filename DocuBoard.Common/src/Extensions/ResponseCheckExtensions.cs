using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;

namespace DocuBoard.Common.Extensions
{
	public static class ResponseCheckExtensions
	{
		/// <summary>
		/// True when the call went through; otherwise the result is marked failed with the service's message.
		/// </summary>
		public static bool CheckResponse(this Response response, Result result)
		{
			if (response != null && response.Success)
			{
				return true;
			}

			result.Fail(response?.Message ?? Result.UNKNOWN_ERROR);
			return false;
		}
	}
}
